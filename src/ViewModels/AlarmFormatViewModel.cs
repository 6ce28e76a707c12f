/*
 * Edits the single stored alarm format, which is a format string with property placeholders plus a
 * time format, and shows a live preview of it. Reading Model for the first time loads the stored
 * record or a default one. Load must then be called so that each ModelChanged event marks the form
 * dirty, revalidates it and rebuilds the preview. When the culture changes, the placeholder list
 * and the time-format labels are rebuilt, and the placeholders already in the format string are
 * rewritten into their new-culture form. Cancel discards edits by reloading and calling Load
 * again.
 */
using System.Collections.Generic;
using System.Linq;
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.Runtime.DataRepository.Repositories;
using TELTATRA.Announcer.Runtime.Managers;
using TELTATRA.Announcer.Runtime.Models;
using TELTATRA.Announcer.WPF.Helpers;
using TELTATRA.Announcer.WPF.Resources;

namespace TELTATRA.Announcer.WPF.ViewModels
{
    public class AlarmFormatViewModel : BaseViewModel
    {
        public AlarmFormatRepository AlarmFormatRepository { get; set; } = new AlarmFormatRepository();

        private AlarmFormat _model;

        public AlarmFormat Model
        {
            // Loaded lazily on first read. LoadModel also resets IsDirty and clears Errors, so the
            // first access to Model resets the form's state.
            get => _model ?? (_model = LoadModel());
            set => SetProperty(ref _model, value, AllPropertiesChanged);
        }

        /// <summary>
        /// Starts as the manager's static list. On a culture change it is replaced with a new list
        /// rather than edited in place.
        /// </summary>
        public List<AlarmProperty> Properties { get; set; } = AlarmFormatManager.Properties;

        /// <summary>
        /// The Name labels are read from Strings once, at construction. UpdateTimeFormats rebuilds
        /// this list so the labels follow a culture change.
        /// </summary>
        public List<TimeFormat> TimeFormats { get; set; } = new List<TimeFormat>
        {
            new TimeFormat {Type = TimeFormatType.ShortTime, Name = Strings.Label_ShortTime},
            new TimeFormat {Type = TimeFormatType.LongTime, Name = Strings.Label_LongTime},
            new TimeFormat {Type = TimeFormatType.ShortDateShortTime, Name = Strings.Label_ShortDateShortTime},
            new TimeFormat {Type = TimeFormatType.ShortDateLongTime, Name = Strings.Label_ShortDateLongTime},
        };

        public string PreviewFormat { get; set; }

        protected override void CultureUpdated(object sender, CultureChangeEventArg e)
        {
            // The old list is kept because its placeholders are the ones in the current format
            // string, and they are needed to find and replace them.
            var oldProperties = Properties;

            Properties = AlarmFormatManager.Singleton.GetRefreshedAlarmFormatProperties();
            OnPropertyChanged(nameof(Properties));

            // Properties must already hold the new-culture list here, because
            // UpdateAlarmFormatString looks up the replacement placeholders in it.
            UpdateAlarmFormatString(oldProperties);
            UpdateTimeFormats();
            // Revalidating re-adds any error text from Strings, so the messages appear in the new
            // culture.
            ValidateModel();
        }

        private void UpdateTimeFormats()
        {
            TimeFormats = new List<TimeFormat>
            {
                new TimeFormat {Type = TimeFormatType.ShortTime, Name = Strings.Label_ShortTime},
                new TimeFormat {Type = TimeFormatType.LongTime, Name = Strings.Label_LongTime},
                new TimeFormat {Type = TimeFormatType.ShortDateShortTime, Name = Strings.Label_ShortDateShortTime},
                new TimeFormat {Type = TimeFormatType.ShortDateLongTime, Name = Strings.Label_ShortDateLongTime},
            };

            OnPropertyChanged(nameof(TimeFormats));
        }

        /// <summary>
        /// Properties are matched by PropertyName across the two lists. If old placeholder A for
        /// property P is in the string, every occurrence of A becomes P's new placeholder.
        /// Properties that are absent from the new list leave their text unchanged.
        /// </summary>
        private void UpdateAlarmFormatString(List<AlarmProperty> oldProperties)
        {
            var format = Model.AlarmFormatString;

            // This is swapping out the existing properties with the new formats.
            foreach (var alarmProperty in oldProperties)
            {
                if (!format.Contains(alarmProperty.Placeholder)) continue;
                
                var property = Properties.FirstOrDefault(p => p.PropertyName == alarmProperty.PropertyName);

                if (property == null) continue;

                format = format.Replace(alarmProperty.Placeholder, property.Placeholder);
            }

            Model.AlarmFormatString = format;

            // nameof yields only "AlarmFormatString", so the notification is raised on this view
            // model under that name.
            OnPropertyChanged(nameof(Model.AlarmFormatString));
        }

        public override void Load()
        {
            // Every edit to the model marks the form dirty, revalidates it and rebuilds the
            // preview. The handler belongs to the current Model instance, so Cancel calls Load
            // again after replacing the model.
            Model.ModelChanged += (sender, args) =>
            {
                IsDirty = true;
                ValidateModel();

                UpdatePreview();
            };

            // Builds the first preview, because no ModelChanged event has fired yet.
            UpdatePreview();
            ValidateModel();
            AllPropertiesChanged();
        }

        public override void Save()
        {
            ValidateModel();

            // With validation errors the save is skipped silently, and IsDirty stays true.
            if (HasErrors) return;

            AlarmFormatRepository.Save(Model);

            IsDirty = false;

            base.Save();
        }

        /// <summary>
        /// The only rule is that the format string is not null, empty or whitespace.
        /// </summary>
        public override void ValidateModel()
        {
            Errors.Clear();

            if (string.IsNullOrWhiteSpace(Model.AlarmFormatString))
            {
                Errors.Add(Strings.Error_AlarmFormatStringEmpty);
            }
        }

        public override void Cancel()
        {
            // Setting Model through SetProperty also raises the property notifications. Load then
            // attaches the change handler to the new instance.
            Model = LoadModel();

            Load();

            base.Cancel();
        }

        /// <summary>
        /// Load from repository if possible, if it doesn't exist then start with default one.
        /// </summary>
        private AlarmFormat LoadModel()
        {
            IsDirty = false;

            Errors?.Clear();

            var alarmFormat = AlarmFormatRepository.GetDefault();

            if (alarmFormat == null)
            {
                alarmFormat = new AlarmFormat
                {
                    AlarmFormatString = Strings.Format_DefaultText,
                    AlarmTimeFormat = TimeFormatType.ShortTime,
                };

                // A default that has never been stored starts dirty, so it can be saved.
                IsDirty = true;
            }

            return alarmFormat;
        }

        private void AllPropertiesChanged()
        {
            OnPropertyChanged(nameof(Model.AlarmFormatString));
            OnPropertyChanged(nameof(Model.AlarmTimeFormat));
            OnPropertyChanged(nameof(PreviewFormat));
        }

        private void UpdatePreview()
        {
            // The preview renders the sample DummyAlarm.AlarmEvent through the current model and
            // the current placeholder list.
            PreviewFormat = AlarmFormatManager.Singleton.FormatPreview(Model, DummyAlarm.AlarmEvent, Properties);
            OnPropertyChanged(nameof(PreviewFormat));
        }
    }

    /// <summary>
    /// For the time format combo box to map enum to string since a converter can't be used.
    /// </summary>
    public class TimeFormat
    {
        public TimeFormatType Type { get; set; }

        public string Name { get; set; }
    }
}
