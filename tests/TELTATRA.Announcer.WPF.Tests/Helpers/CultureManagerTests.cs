/*
 * Checks that the culture code stored in the station's connectivity record becomes the thread's UI
 * culture when the language is initialized, and that both resource strings and an open view model
 * follow it. The UI culture is process-wide state, so it is captured first and put back in a
 * finally block whatever the assertions do.
 */
using System.Globalization;
using System.Threading;
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.Runtime.DataRepository.Repositories;
using TELTATRA.Announcer.WPF.Helpers;
using TELTATRA.Announcer.WPF.Resources;
using TELTATRA.Announcer.WPF.ViewModels;
using Xunit;

namespace TELTATRA.Announcer.WPF.Tests.Helpers
{
    public class CultureManagerTests
    {
        [Fact]
        public void InitializeLanguage_AppliesTheStoredCulture_ToStringsAndViewModels()
        {
            var culture = Thread.CurrentThread.CurrentUICulture;
            using (new TestStore())
            using (var viewModel = new AlarmFormatViewModel())
            {
                try
                {
                    new ConnectivityRepository().Save(new Connectivity { Name = "Station", CurrentCultureCode = "de-DE" });

                    CultureManager.InitializeLanguage();

                    Assert.Equal("de-DE", Thread.CurrentThread.CurrentUICulture.Name);
                    Assert.Equal("Ansager", Strings.Announcer);
                    // The view model's CultureUpdated rebuilt its labels in German.
                    Assert.Equal("Kurze Uhrzeit", viewModel.TimeFormats[0].Name);
                }
                finally
                {
                    CultureManager.ChangeCulture(culture);
                }
            }

            // This runs after the culture is restored, so it proves that ChangeCulture brought the
            // English strings back, not only that German was applied.
            Assert.Equal("Announcer", Strings.Announcer);
        }
    }
}
