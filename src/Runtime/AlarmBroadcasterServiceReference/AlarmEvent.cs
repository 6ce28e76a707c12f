using System;

namespace TELTATRA.Announcer.Runtime.AlarmBroadcasterServiceReference
{
    /// <summary> An alarm as the announcer receives it; the placeholders of a format name its properties. </summary>
    public class AlarmEvent
    {
        public string TagName { get; set; }

        public string Description { get; set; }

        public string Value { get; set; }

        public string State { get; set; }

        public DateTime Time { get; set; }
    }
}
