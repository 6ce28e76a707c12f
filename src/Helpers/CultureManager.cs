using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Threading;
using TELTATRA.Announcer.Runtime.DataRepository.Repositories;
using TELTATRA.Announcer.WPF.Resources;

namespace TELTATRA.Announcer.WPF.Helpers
{
    /// <summary> The languages of the program and the switch between them. </summary>
    public static class CultureManager
    {
        /// <summary> The cultures that Strings has texts for. </summary>
        public static ObservableCollection<Culture> Cultures { get; } = new ObservableCollection<Culture>
        {
            new Culture { Code = "en-US", Name = "English" },
            new Culture { Code = "de-DE", Name = "Deutsch" },
        };

        /// <summary> Raised after the culture changed, so the screens can re-read their texts. </summary>
        public static event EventHandler<CultureChangeEventArg> CultureUpdated;

        /// <summary> Switches the thread's culture and UI culture and the texts, then tells the screens. </summary>
        public static void ChangeCulture(CultureInfo culture)
        {
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            Strings.Culture = culture;

            CultureUpdated?.Invoke(null, new CultureChangeEventArg(culture));
        }

        /// <summary> Applies the culture of the stored station settings, if any, at start. </summary>
        public static void InitializeLanguage()
        {
            var code = new ConnectivityRepository().GetDefault()?.CurrentCultureCode;

            if (!string.IsNullOrEmpty(code))
            {
                ChangeCulture(new CultureInfo(code));
            }
        }
    }
}
