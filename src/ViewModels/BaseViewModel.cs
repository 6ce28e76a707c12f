using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using TELTATRA.Announcer.WPF.Helpers;
using TELTATRA.Announcer.WPF.Interfaces;
using TELTATRA.Core.WPF.ViewModel;

namespace TELTATRA.Announcer.WPF.ViewModels
{
    /// <summary>
    /// Base of the screens' view models: the dirty flag, the validation errors, the busy state and
    /// the load and save events that the screens and the main window listen to.
    /// </summary>
    public abstract class BaseViewModel : WIN911ViewModelBase
    {
        protected bool _isDirty;

        private bool _isBusy;

        protected BaseViewModel()
        {
            Errors = new ObservableCollection<string>();
            Errors.CollectionChanged += ErrorsChanged;
            CultureManager.CultureUpdated += CultureUpdated;
        }

        /// <summary> Raised by <see cref="Load"/> once the model is loaded. </summary>
        public event EventHandler ModelLoaded;

        /// <summary> Raised by <see cref="Save"/> once the model is stored. </summary>
        public event EventHandler ModelSaved;

        #region Properties

        public override bool IsDirty
        {
            get => _isDirty;
            set => SetProperty(ref _isDirty, value, () => OnModelDirty(value));
        }

        /// <summary> The validation messages of the model, rebuilt by <see cref="ValidateModel"/>. </summary>
        public ObservableCollection<string> Errors { get; }

        public override bool HasErrors => Errors.Any();

        public bool CanSave => IsDirty && !HasErrors;

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        /// <summary> Shows messages and questions; the view hands itself in. </summary>
        public IDialog Dialog { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the field and raises PropertyChanged when the value differs, then runs
        /// <paramref name="onChanged"/>. Returns whether the value changed.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, Action onChanged = null, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value))
                return false;

            field = value;
            OnPropertyChanged(propertyName);
            onChanged?.Invoke();
            return true;
        }

        /// <summary> What follows a change of the dirty flag: whether the screen can save changes with it. </summary>
        protected void OnModelDirty(bool isDirty)
        {
            OnPropertyChanged(nameof(CanSave));
        }

        public virtual void Load()
        {
            ModelLoaded?.Invoke(this, EventArgs.Empty);
        }

        public override void Save()
        {
            ModelSaved?.Invoke(this, EventArgs.Empty);
        }

        public override void Cancel()
        {
        }

        public virtual void ValidateModel()
        {
        }

        /// <summary> Runs the work with the screen busy meanwhile; a failure is logged, not thrown. </summary>
        protected async Task ExecuteAsync(Func<Task> action)
        {
            try
            {
                IsBusy = true;
                await action();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary> Called after the culture of the texts changed. </summary>
        protected virtual void CultureUpdated(object sender, CultureChangeEventArg e)
        {
        }

        private void ErrorsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(nameof(HasErrors));
            OnPropertyChanged(nameof(CanSave));
        }

        protected override void Dispose(bool disposing)
        {
            CultureManager.CultureUpdated -= CultureUpdated;
            base.Dispose(disposing);
        }

        #endregion
    }
}
