// PLACEHOLDER: replaced by the owner of this file.
using TELTATRA.Announcer.Runtime.AlarmBroadcasterServiceReference;

namespace TELTATRA.Announcer.WPF.Helpers
{
    public static class DummyAlarm
    {
        public static AlarmEvent AlarmEvent { get; } = new AlarmEvent();
    }
}
