namespace TELTATRA.Announcer.Runtime.DataRepository.Models
{
    /// <summary> The station settings: its name, UI culture and whether it starts with Windows. </summary>
    public class Connectivity : ModelBase
    {
        private string _name;
        private string _currentCultureCode;
        private bool _isStartedWithWindows;

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public string CurrentCultureCode
        {
            get => _currentCultureCode;
            set => SetProperty(ref _currentCultureCode, value);
        }

        public bool IsStartedWithWindows
        {
            get => _isStartedWithWindows;
            set => SetProperty(ref _isStartedWithWindows, value);
        }
    }
}
