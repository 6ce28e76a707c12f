/*
 * Covers the audio settings screen: defaults taken from the listed output devices and voices, save
 * and cancel, a read-back through a second view model, validation of names that are not listed,
 * and a spoken preview. The preview test points the ANNOUNCER_SPEECH_OUT environment variable at a
 * new folder. There the preview leaves a wave file and a text file of the same name that holds the
 * spoken text. The variable and the folder are removed in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.Runtime.DataRepository.Repositories;
using TELTATRA.Announcer.WPF.ViewModels;
using Xunit;

namespace TELTATRA.Announcer.WPF.Tests.ViewModels
{
    public class AudioViewModelTests
    {
        [Fact]
        public void NewStore_TakesTheFirstListed_AndAChangeIsSavedReadBackOrCancelled()
        {
            using (new TestStore())
            using (var viewModel = new AudioViewModel())
            {
                viewModel.Load();
                Assert.Equal(viewModel.OutputDevices[0], viewModel.Model.OutputDevice);
                Assert.Equal(viewModel.Voices[0], viewModel.Model.Voice);
                Assert.True(viewModel.CanSave);

                // Choosing the second voice requires at least two voices to be listed.
                viewModel.Model.Voice = viewModel.Voices[1];
                viewModel.Model.Rate = 4;
                viewModel.Save();
                Assert.False(viewModel.IsDirty);

                viewModel.Model.Volume = 30;
                Assert.True(viewModel.IsDirty);
                viewModel.Cancel();
                Assert.False(viewModel.IsDirty);
                // Cancel drops the unsaved 30, and the volume reads 100 again, the value it had
                // when Save last ran.
                Assert.Equal(100, viewModel.Model.Volume);

                // A second view model sees only what Save stored, so its voice and rate confirm
                // the round trip.
                using (var reread = new AudioViewModel())
                {
                    reread.Load();
                    Assert.False(reread.IsDirty);
                    Assert.Equal(viewModel.Voices[1], reread.Model.Voice);
                    Assert.Equal(4, reread.Model.Rate);
                }
            }
        }

        [Fact]
        public void ValidateModel_RejectsADeviceOrVoiceNotListed()
        {
            using (new TestStore())
            using (var viewModel = new AudioViewModel())
            {
                viewModel.Load();
                viewModel.Model.OutputDevice = "Unplugged";
                Assert.Equal(new[] { "Output device could not be found." }, viewModel.Errors);

                viewModel.Model.Voice = "Unknown";
                // Each failing rule adds its own message, so the device error and the voice error
                // both appear.
                Assert.Equal(2, viewModel.Errors.Count);
                Assert.False(viewModel.CanSave);
                viewModel.Save();
                // While errors stand, Save stores nothing, so the new store still has no audio
                // settings.
                Assert.Null(new AudioSettingsRepository().GetDefault());
            }
        }

        [Fact]
        public async Task Preview_SpeaksAWave_WithTheSayAsEntriesApplied()
        {
            var folder = Path.Combine(Path.GetTempPath(), "announcer-speech-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("ANNOUNCER_SPEECH_OUT", folder);
            try
            {
                using (new TestStore())
                using (var viewModel = new AudioViewModel())
                {
                    var sayAs = new SayAsDictionary();
                    sayAs.Entries.Add(new SayAsEntry { Text = "PLC", SayAs = "P L C" });
                    // The two entries overlap: P appears inside the replacement for PLC, and PLC
                    // is the start of PLCs.
                    sayAs.Entries.Add(new SayAsEntry { Text = "P", SayAs = "pump" });
                    new SayAsDictionaryRepository().Save(sayAs);
                    viewModel.Load();
                    // Traced: plc matches PLC regardless of case and becomes P L C, the lone P
                    // becomes pump, and PLCs is not a whole word PLC, so it stays.
                    viewModel.PreviewText = "plc P stopped, PLCs run";

                    await viewModel.Preview();

                    var wave = new FileInfo(Directory.GetFiles(folder, "*.wav").Single());
                    Assert.True(wave.Length > 0);
                    // Whole words in any case, in one pass: the replacement's P is not replaced again.
                    Assert.Equal("P L C pump stopped, PLCs run", File.ReadAllText(Path.ChangeExtension(wave.FullName, ".txt")));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("ANNOUNCER_SPEECH_OUT", null);
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }
    }
}
