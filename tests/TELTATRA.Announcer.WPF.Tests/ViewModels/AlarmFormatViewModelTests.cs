/*
 * Covers the alarm-format screen: loading the default format of a new store, editing the format
 * string and the time format, previewing them against a sample alarm, saving, validation, and
 * rewriting placeholders when the UI culture changes. Each test builds its view models inside a
 * TestStore. The culture test restores the thread's UI culture in a finally block.
 */
using System.Globalization;
using System.Threading;
using TELTATRA.Announcer.Runtime.DataRepository.Repositories;
using TELTATRA.Announcer.Runtime.Models;
using TELTATRA.Announcer.WPF.Helpers;
using TELTATRA.Announcer.WPF.Resources;
using TELTATRA.Announcer.WPF.ViewModels;
using Xunit;

namespace TELTATRA.Announcer.WPF.Tests.ViewModels
{
    public class AlarmFormatViewModelTests
    {
        /// <summary>
        /// Four English placeholders with literal brackets, a comma and spaces between them; only
        /// the bracketed names are substituted in the preview.
        /// </summary>
        private const string Format = "[Tag Name] ([Description]) [State], [Value]";

        [Fact]
        public void Format_IsEditedPreviewedSavedAndValidated()
        {
            using (new TestStore())
            {
                using (var viewModel = new AlarmFormatViewModel())
                {
                    viewModel.Load();
                    Assert.Equal(Strings.Format_DefaultText, viewModel.Model.AlarmFormatString);
                    Assert.True(viewModel.CanSave);
                    // The default names every property by the culture's placeholder.
                    Assert.All(viewModel.Properties, p => Assert.Contains(p.Placeholder, Strings.Format_DefaultText));

                    viewModel.Model.AlarmFormatString = Format;
                    viewModel.Model.AlarmTimeFormat = TimeFormatType.LongTime;
                    // Each placeholder is replaced by the sample alarm's value, and the
                    // parentheses, comma and spaces of the format stay as written.
                    Assert.Equal("Tank1.Level (Tank 1 level high) Active, 95", viewModel.PreviewFormat);
                    viewModel.Save();
                }

                using (var viewModel = new AlarmFormatViewModel())
                {
                    viewModel.Load();
                    Assert.Equal(Format, viewModel.Model.AlarmFormatString);
                    Assert.Equal(TimeFormatType.LongTime, viewModel.Model.AlarmTimeFormat);
                    // A freshly loaded model matches what is stored, so it is not dirty.
                    Assert.False(viewModel.IsDirty);

                    // A format of only whitespace is reported as empty.
                    viewModel.Model.AlarmFormatString = " ";
                    Assert.True(viewModel.IsDirty);
                    Assert.Equal(new[] { Strings.Error_AlarmFormatStringEmpty }, viewModel.Errors);
                    viewModel.Save();
                    // Save did nothing while the error stood, so the store still holds the format
                    // saved earlier.
                    Assert.Equal(Format, new AlarmFormatRepository().GetDefault().AlarmFormatString);
                }
            }
        }

        [Fact]
        public void CultureSwitch_RewritesPlaceholders_AndTimeFollowsTimeFormatAndCulture()
        {
            var culture = Thread.CurrentThread.CurrentUICulture;
            using (new TestStore())
            using (var viewModel = new AlarmFormatViewModel())
            {
                try
                {
                    viewModel.Load();
                    viewModel.Model.AlarmFormatString = "At [Time]: [Tag Name]!";
                    CultureManager.ChangeCulture(new CultureInfo("de-DE"));
                    // Only the placeholders are translated; the literal text around them stays as
                    // typed.
                    Assert.Equal("At [Zeit]: [Tagname]!", viewModel.Model.AlarmFormatString);
                    Assert.All(viewModel.Properties, p => Assert.Contains(p.Placeholder, Strings.Format_DefaultText));

                    viewModel.Model.AlarmTimeFormat = TimeFormatType.LongTime;
                    // This is the same sample time in de-DE: the long time carries seconds, the
                    // short time drops them, and the short date reads day, month, year separated
                    // by dots.
                    Assert.Equal("At 14:30:45: Tank1.Level!", viewModel.PreviewFormat);
                    viewModel.Model.AlarmTimeFormat = TimeFormatType.ShortDateShortTime;
                    Assert.Equal("At 15.01.2024 14:30: Tank1.Level!", viewModel.PreviewFormat);
                    viewModel.Model.AlarmTimeFormat = TimeFormatType.ShortDateLongTime;
                    Assert.Equal("At 15.01.2024 14:30:45: Tank1.Level!", viewModel.PreviewFormat);
                    viewModel.Model.AlarmTimeFormat = TimeFormatType.ShortTime;
                    Assert.Equal("At 14:30: Tank1.Level!", viewModel.PreviewFormat);
                }
                finally
                {
                    CultureManager.ChangeCulture(culture);
                }
            }
        }
    }
}
