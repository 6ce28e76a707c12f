using System;
using TELTATRA.Announcer.Runtime.AlarmBroadcasterServiceReference;

namespace TELTATRA.Announcer.WPF.Helpers
{
    /// <summary> A sample alarm, every property set, that the alarm format screen words as a preview. </summary>
    public static class DummyAlarm
    {
        public static AlarmEvent AlarmEvent { get; } = new AlarmEvent
        {
            TagName = "Tank1.Level",
            Description = "Tank 1 level high",
            Value = "95",
            State = "Active",
            Time = new DateTime(2024, 1, 15, 14, 30, 45),
        };
    }
}
