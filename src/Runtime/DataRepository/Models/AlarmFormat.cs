using TELTATRA.Announcer.Runtime.Models;

namespace TELTATRA.Announcer.Runtime.DataRepository.Models
{
    /// <summary> The wording of an announced alarm: a format string with placeholders, and its time format. </summary>
    public class AlarmFormat : ModelBase
    {
        private string _alarmFormatString;
        private TimeFormatType _alarmTimeFormat;

        public string AlarmFormatString
        {
            get => _alarmFormatString;
            set => SetProperty(ref _alarmFormatString, value);
        }

        public TimeFormatType AlarmTimeFormat
        {
            get => _alarmTimeFormat;
            set => SetProperty(ref _alarmTimeFormat, value);
        }
    }
}
