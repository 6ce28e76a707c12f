// PLACEHOLDER: replaced by the owner of this file.
using System.Collections.Generic;
using TELTATRA.Announcer.Runtime.AlarmBroadcasterServiceReference;
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.Runtime.Models;

namespace TELTATRA.Announcer.Runtime.Managers
{
    public class AlarmFormatManager
    {
        public static AlarmFormatManager Singleton { get; } = new AlarmFormatManager();

        public static List<AlarmProperty> Properties { get; } = new List<AlarmProperty>();

        public List<AlarmProperty> GetRefreshedAlarmFormatProperties() => new List<AlarmProperty>();

        public string FormatPreview(AlarmFormat format, AlarmEvent alarm, List<AlarmProperty> properties) => format.AlarmFormatString;
    }
}
