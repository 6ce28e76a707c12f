/*
 * Edits the connection settings (name, culture, start-with-Windows flag) together with the
 * dispatcher list held by the shared DispatchersViewModel singleton. The two are validated,
 * tracked as dirty and saved as one unit. Load reads the stored record or builds a default, hooks
 * its change events, subscribes to the dispatcher's load and save events, and writes the Windows
 * auto-start registry entry. Dispatchers are added or edited in a modal window. On confirmation,
 * the edited item replaces the collection entry with the same Id. Save stores the connection
 * record first and then the dispatchers, and only if validation passes.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Input;
using TELTATRA.Announcer.Runtime.AlarmBroadcasterServiceReference;
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.Runtime.DataRepository.Repositories;
using TELTATRA.Announcer.WPF.Helpers;
using TELTATRA.Announcer.WPF.Resources;

namespace TELTATRA.Announcer.WPF.ViewModels
{
    public class ConnectivityViewModel : BaseViewModel
    {
        public ConnectivityRepository Repository { get; set; } = new ConnectivityRepository();

        private Connectivity _model;
        public Connectivity Model
        {
            get
            {
                if (_model == null)
                    _model = LoadModel();

                return _model;
            }
            set => SetProperty(ref _model, value, AllPropertiesChanged);
        }

        /// <summary>
        /// A single shared instance, so the dispatcher list, its dirty flag and its events are the
        /// same for every user of this property.
        /// </summary>
        public DispatchersViewModel Dispatcher => DispatchersViewModel.Singleton;

        /// <summary>
        /// Reports only this form's own flag, without the dispatcher's.
        /// </summary>
        public bool IsSelfDirty => _isDirty;

        public override bool IsDirty
        {
            // The form counts as dirty when either the connection record or the dispatcher list
            // has unsaved changes.
            get => _isDirty || Dispatcher.IsDirty;
            // Sets only the local flag; the dispatcher's flag is unaffected. On a change it also
            // refreshes CanSave and reports the new value through OnModelDirty.
            set => SetProperty(ref _isDirty, value,
                () =>
                {
                    OnPropertyChanged(nameof(CanSave));
                    OnModelDirty(value);
                },
                nameof(IsDirty));
        }

        public ObservableCollection<Culture> CultureCodesAndNames => CultureManager.Cultures;

        public override void Load()
        {
            // Any exception here is logged and swallowed, so a failed load leaves whatever state
            // was reached.
            try
            {
                // The model is always reloaded from the repository, which replaces any existing
                // instance.
                Model = LoadModel();
                Model.ModelChanged += (sender, args) =>
                {
                    IsDirty = true;
                    ValidateModel();
                };

                HookupDispatcher();
                // Runs on every load, so the registry entry follows the stored flag even if it was
                // changed elsewhere.
                SetStartupWithWindows();

                ValidateModel();
                AllPropertiesChanged();

                base.Load();
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
        }

        /// <summary>
        /// Loads a new model.
        /// </summary>
        private Connectivity LoadModel()
        {
            // A stored record starts clean. A missing record gets a default built from the machine
            // name and is marked dirty so it can be saved.
            IsDirty = false;

            var connectivity = Repository.GetDefault();

            if (connectivity == null)
            {
                connectivity = new Connectivity
                {
                    Name = $"{Environment.MachineName} {Strings.Announcer}",
                    CurrentCultureCode = "en-US",
                    IsStartedWithWindows = true,
                };

                IsDirty = true;
            }

            // An empty culture code falls back to "en-US", including on stored records. This does
            // not mark the form dirty.
            if (String.IsNullOrEmpty(connectivity.CurrentCultureCode))
            {
                connectivity.CurrentCultureCode = "en-US";
            }

            return connectivity;
        }

        public void AllPropertiesChanged()
        {
            OnPropertyChanged(nameof(Model.Name));
            OnPropertyChanged(nameof(Model.CurrentCultureCode));
            OnPropertyChanged(nameof(Model.IsStartedWithWindows));

            // nameof yields only "DispatcherCollection", the name raised on this view model.
            OnPropertyChanged(nameof(Dispatcher.Model.DispatcherCollection));
        }

        public override void ValidateModel()
        {
            Errors.Clear();

            if (String.IsNullOrEmpty(Model.Name))
            {
                Errors.Add(Strings.Error_ConnectionNameEmpty);
            }

            // A null Name makes the comparison false; the empty-name check above already reports
            // that case. For example, 201 characters fails and 200 passes.
            if (Model.Name?.Length > 200)
            {
                Errors.Add(Strings.Error_ConnectionNameLength);
            }

            // At least one dispatcher is required.
            if (Dispatcher.Model.DispatcherCollection == null || Dispatcher.Model.DispatcherCollection.Any() == false)
            {
                Errors.Add(Strings.Error_DispatcherRequred);
            }

            // Each dispatcher must announce at least one of the four alarm states. With a null
            // collection the ?. gives null, which is not equal to true, so nothing is added.
            if (Dispatcher.Model.DispatcherCollection?.Any(d =>
                d.IsAnnouncedInActiveAcked == false &&
                d.IsAnnouncedInActiveUnack == false &&
                d.IsAnnouncedInInactiveAcked == false &&
                d.IsAnnouncedInInactiveUnack == false) == true)
            {
                Errors.Add(Strings.Error_AlarmStateToAnnounce);
            }
        }

        /// <summary>
        /// Save to Database
        /// </summary>
        public override void Save()
        {
            ValidateModel();

            if (HasErrors) return;

            // The connection record is stored before the dispatchers. IsDirty is cleared only
            // after both save calls return.
            Repository.Save(Model);

            Dispatcher.Save();

            IsDirty = false;

            base.Save();
        }

        public override void Cancel()
        {
            // The dispatcher list is reverted before the reload, so Load hooks and validates the
            // restored list.
            CancelDispatcher();

            Model = LoadModel();

            Load();

            base.Cancel();
        }

        protected override void Dispose(bool disposing)
        {
            // Detaches every handler that this view model attached to the shared singleton, so the
            // singleton no longer calls back into a disposed instance.
            Dispatcher.Model.ModelChanged -= DispatcherModelChanged;

            Dispatcher.ModelLoaded -= DispatcherLoaded;
            Dispatcher.ModelSaved -= DispatcherSaved;

            base.Dispose(disposing);
        }

        private void HookupDispatcher()
        {
            // Removing before adding keeps repeated Load calls from stacking handlers. Removing a
            // handler that is not attached does nothing.
            Dispatcher.ModelLoaded -= DispatcherLoaded;
            Dispatcher.ModelSaved -= DispatcherSaved;

            Dispatcher.ModelLoaded += DispatcherLoaded;
            Dispatcher.ModelSaved += DispatcherSaved;

            // Called directly so the current dispatcher model is hooked now, without waiting for a
            // ModelLoaded event.
            DispatcherLoaded(null, null);
        }

        private void DispatcherLoaded(object sender, EventArgs e)
        {
            // Dispatcher.Model may be a new instance after a load, so the handler is attached to
            // whichever instance is current. The remove first prevents a duplicate on the same
            // instance.
            Dispatcher.Model.ModelChanged -= DispatcherModelChanged;
            Dispatcher.Model.ModelChanged += DispatcherModelChanged;

            DispatcherPropertiesChanged();
        }

        /// <summary>
        /// Validation here covers the dispatcher list as well, so edits to that list must
        /// revalidate this form.
        /// </summary>
        private void DispatcherModelChanged(object sender, EventArgs e)
        {
            ValidateModel();
            DispatcherPropertiesChanged();
        }

        private void DispatcherSaved(object sender, EventArgs e)
        {
            DispatcherPropertiesChanged();
        }

        private void CancelDispatcher()
        {
            Dispatcher.Cancel();
        }

        private void DispatcherPropertiesChanged()
        {
            OnPropertyChanged(nameof(Dispatcher.IsDirty));
            OnPropertyChanged(nameof(Dispatcher.CanSave));
            OnPropertyChanged(nameof(Dispatcher.Model.DispatcherCollection));
        }

        public void SetStartupWithWindows()
        {
            try
            {
                // The per-user Run key is opened writable. Under the value name Strings.Title it
                // holds the executable path plus a "background" argument.
                using (var rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true))
                {
                    if (Model.IsStartedWithWindows)
                    {
                        // The path is quoted, as it may hold spaces.
                        rk.SetValue(Strings.Title, $"\"{System.Reflection.Assembly.GetExecutingAssembly().Location}\" background");
                    }
                    else
                    {
                        // If the value or the key is absent, the exception goes to the catch below
                        // and is only logged as a warning.
                        rk.DeleteValue(Strings.Title);
                    }
                }
            }
            catch
            {
                Logger.Log(Core.WPF.Enumerations.LogType.Warning, 0, "Announcer's auto start could not save a registry key or find the registry key to delete.");
            }
        }

        #region Dispatcher

        /// <summary>
        /// Each read of this property builds a new command instance.
        /// </summary>
        public ICommand EditDispatcherCommand => new Telerik.Windows.Controls.DelegateCommand(o => EditDispatcher(o));

        private void EditDispatcher(object dispatcherItem)
        {
            // The dialog receives a new DispatcherItem constructed from the selected one. The
            // collection keeps its original item until DispatcherDialogOnClosed swaps in the
            // confirmed result.
            var edit = new Views.DispatcherConnection(new DispatcherItem((DispatcherItem)dispatcherItem), false);

            DisplayDispatcherPopup(edit);
        }

        public ICommand DeleteDispatcherCommand => new Telerik.Windows.Controls.DelegateCommand(o => DeleteDispatcher(o));

        private void DeleteDispatcher(object dispatcherItem)
        {
            // Removes the item from the shared collection immediately, with no confirmation and no
            // save.
            Dispatcher.Model.DispatcherCollection.Remove((DispatcherItem)dispatcherItem);
        }

        public ICommand TestDispatcherCommand => new Telerik.Windows.Controls.DelegateCommand(o => TestDispatcher(o));

        /// <summary>
        /// IsBusy is reset in finally, so the busy state ends however the test returns.
        /// </summary>
        private async void TestDispatcher(object dispatcherItem)
        {
            try
            {
                IsBusy = true;

                var result = await DispatcherTester.TestDispatcherConnection((DispatcherItem)dispatcherItem);

                if (result.Succeeded)
                {
                    Dialog.ShowSuccess(Strings.TestSuccessful, Strings.Label_Connectivity);
                }
                else
                {
                    Dialog.ShowError(result.Error, Strings.Label_Connectivity);
                }
            }
            finally
            {
                IsBusy = false;
            }
        }

        public ICommand CancelTestCommand => new Telerik.Windows.Controls.DelegateCommand(o => CancelTest());

        public void CancelTest()
        {
            DispatcherTester.CancelTest();
        }

        public void AddNewDispatcher()
        {
            // The true flag tells the dialog that this is a new item.
            var editView = new Views.DispatcherConnection(Dispatcher.GetNewDispatcher(), true);

            DisplayDispatcherPopup(editView);
        }

        private void DisplayDispatcherPopup(Views.DispatcherConnection dispatcherEdit)
        {
            var popup = new Telerik.Windows.Controls.RadWindow
            {
                Content = dispatcherEdit,
                Width = 800,
                Height = 600,
                WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner,
                Header = Strings.Title_Win911DispatcherConnection,
            };

            popup.Closed += DispatcherDialogOnClosed;
            // ShowDialog blocks until the window closes. All merging of the result happens in the
            // Closed handler.
            popup.ShowDialog();
        }

        private void DispatcherDialogOnClosed(object sender, Telerik.Windows.Controls.WindowClosedEventArgs e)
        {
            // Any result other than true leaves the collection unchanged.
            if (e.DialogResult == true)
            {
                // The edit view model is recovered as the DataContext of the window's content. A
                // null anywhere in the chain yields null, and nothing is merged.
                var dispatcherEdit = ((sender as Telerik.Windows.Controls.RadWindow)?.Content as Views.DispatcherConnection)?.DataContext as DispatcherConnectionViewModel;

                if (dispatcherEdit?.Model != null && dispatcherEdit.CanSave)
                {
                    // Delete it first if it exists.
                    if (Dispatcher.Model.DispatcherCollection.Any(d => d.Id == dispatcherEdit.Model.Id))
                    {
                        var dispatcherToDelete = Dispatcher.Model.DispatcherCollection.FirstOrDefault(d => d.Id == dispatcherEdit.Model.Id);

                        Dispatcher.Model.DispatcherCollection.Remove(dispatcherToDelete);
                    }

                    // Then add it.
                    Dispatcher.Model.DispatcherCollection.Add(dispatcherEdit.Model);
                }
            }
        }

        #endregion
    }
}
