/*
 * Lists the output devices and voices through Speaker, then loads the stored AudioSettings, or
 * builds defaults from the first device and voice when none are stored. A handler on the model's
 * ModelChanged marks the screen dirty and revalidates it. Validation checks that the chosen device
 * and voice are among those listed, and Save stores the settings only when there are no errors.
 * Preview speaks the text in the background while the screen shows as busy.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.Runtime.DataRepository.Repositories;
using TELTATRA.Announcer.Runtime.TextToSpeech;
using TELTATRA.Announcer.WPF.Resources;

namespace TELTATRA.Announcer.WPF.ViewModels
{
    /// <summary> View model for the audio screen: the AudioSettings among the listed devices and voices, and a preview. </summary>
    public class AudioViewModel : BaseViewModel
    {
        private AudioSettings _model;
        private string _previewText = Strings.Preview_DefaultText;

        public AudioSettingsRepository Repository { get; set; } = new AudioSettingsRepository();

        public Speaker Speaker { get; } = new Speaker();

        public IList<string> OutputDevices { get; private set; }

        public IList<string> Voices { get; private set; }

        public AudioSettings Model
        {
            get => _model;
            set => SetProperty(ref _model, value);
        }

        public string PreviewText
        {
            get => _previewText;
            set => SetProperty(ref _previewText, value);
        }

        /// <summary> Lists the devices and voices, then loads the settings; a new store takes the first of each, dirty. </summary>
        public override void Load()
        {
            // The lists are filled before the model is loaded, because both the default settings
            // and ValidateModel read them.
            OutputDevices = Speaker.GetOutputDevices();
            Voices = Speaker.GetVoices();
            OnPropertyChanged(nameof(OutputDevices));
            OnPropertyChanged(nameof(Voices));

            var model = Repository.GetDefault();
            // With no stored settings, the defaults start out dirty so they can be saved (CanSave
            // needs IsDirty).
            IsDirty = model == null;
            Model = model ?? new AudioSettings { OutputDevice = OutputDevices.FirstOrDefault(), Voice = Voices.FirstOrDefault() };
            Model.ModelChanged += (sender, args) =>
            {
                IsDirty = true;
                ValidateModel();
            };

            ValidateModel();
            base.Load();
        }

        public override void ValidateModel()
        {
            Errors.Clear();

            // If no devices are installed, FirstOrDefault gives null and Contains(null) is false,
            // so this error keeps Save blocked.
            if (!OutputDevices.Contains(Model.OutputDevice))
                Errors.Add(string.Format(Strings.Message_CouldNotBeFound, Strings.Label_OutputDevice));

            if (!Voices.Contains(Model.Voice))
                Errors.Add(string.Format(Strings.Message_CouldNotBeFound, Strings.Label_Voice));
        }

        public override void Save()
        {
            ValidateModel();

            if (HasErrors) return;

            Repository.Save(Model);
            IsDirty = false;

            base.Save();
        }

        public override void Cancel()
        {
            // Reloading from the store throws away any edits and hooks a new model.
            Load();

            base.Cancel();
        }

        /// <summary> Speaks the preview text with the settings now chosen, off the UI thread. </summary>
        public Task Preview()
        {
            // PreviewText and the Model reference are read now, so the background task uses the
            // values from the time of the click.
            var text = PreviewText;
            var settings = Model;

            // Task.Run keeps Speak's blocking playback loop off the UI thread, and ExecuteAsync
            // sets IsBusy and logs a failure.
            return ExecuteAsync(() => Task.Run(() => Speaker.Speak(text, settings)));
        }
    }
}
