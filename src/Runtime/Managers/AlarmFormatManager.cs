using System;
using System.Collections.Generic;
using System.Globalization;
using TELTATRA.Announcer.Runtime.AlarmBroadcasterServiceReference;
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.Runtime.Models;
using TELTATRA.Announcer.WPF.Resources;

namespace TELTATRA.Announcer.Runtime.Managers
{
    /// <summary> The placeholders of an alarm format and the wording of an alarm with them. </summary>
    public class AlarmFormatManager
    {
        public static AlarmFormatManager Singleton { get; } = new AlarmFormatManager();

        /// <summary> The properties with the current culture's placeholders (built at each read). </summary>
        public static List<AlarmProperty> Properties => Singleton.GetRefreshedAlarmFormatProperties();

        /// <summary> Builds the properties with the placeholders of the culture now in force. </summary>
        public List<AlarmProperty> GetRefreshedAlarmFormatProperties() => new List<AlarmProperty>
        {
            Property(nameof(AlarmEvent.TagName), Strings.Placeholder_TagName),
            Property(nameof(AlarmEvent.Description), Strings.Placeholder_Description),
            Property(nameof(AlarmEvent.Value), Strings.Placeholder_Value),
            Property(nameof(AlarmEvent.State), Strings.Placeholder_State),
            Property(nameof(AlarmEvent.Time), Strings.Placeholder_Time),
        };

        /// <summary>
        /// The format string with each placeholder replaced by that property's value of the alarm,
        /// the time written as the format's AlarmTimeFormat says, in the current culture.
        /// </summary>
        public string FormatPreview(AlarmFormat format, AlarmEvent alarm, List<AlarmProperty> properties)
        {
            var text = format.AlarmFormatString ?? string.Empty;

            foreach (var property in properties)
            {
                if (!text.Contains(property.Placeholder)) continue;

                var value = typeof(AlarmEvent).GetProperty(property.PropertyName)?.GetValue(alarm);
                var written = value is DateTime time
                    ? time.ToString(TimeFormatString(format.AlarmTimeFormat), CultureInfo.CurrentCulture)
                    : Convert.ToString(value, CultureInfo.CurrentCulture);

                text = text.Replace(property.Placeholder, written);
            }

            return text;
        }

        private static AlarmProperty Property(string name, string localizedName) =>
            new AlarmProperty { PropertyName = name, Placeholder = $"[{localizedName}]" };

        /// <summary> The standard .NET date and time format of each time format. </summary>
        private static string TimeFormatString(TimeFormatType type)
        {
            switch (type)
            {
                case TimeFormatType.LongTime: return "T";
                case TimeFormatType.ShortDateShortTime: return "g";
                case TimeFormatType.ShortDateLongTime: return "G";
                default: return "t";
            }
        }
    }
}
