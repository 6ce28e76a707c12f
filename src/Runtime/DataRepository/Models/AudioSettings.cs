using System;

namespace TELTATRA.Announcer.Runtime.DataRepository.Models
{
    /// <summary> How announcements sound: output device, voice, rate and volume. </summary>
    public class AudioSettings : ModelBase
    {
        private string _outputDevice;
        private string _voice;
        private int _rate;
        private int _volume = 100;

        public string OutputDevice
        {
            get => _outputDevice;
            set => SetProperty(ref _outputDevice, value);
        }

        public string Voice
        {
            get => _voice;
            set => SetProperty(ref _voice, value);
        }

        /// <summary> Speaking rate, -10 to 10 (clamped). </summary>
        public int Rate
        {
            get => _rate;
            set => SetProperty(ref _rate, Math.Max(-10, Math.Min(10, value)));
        }

        /// <summary> Volume, 0 to 100 (clamped). </summary>
        public int Volume
        {
            get => _volume;
            set => SetProperty(ref _volume, Math.Max(0, Math.Min(100, value)));
        }
    }
}
