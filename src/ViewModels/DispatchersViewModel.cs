/*
 * Holds one dispatcher configuration model, loaded lazily from the repository or, when none is
 * stored, built in memory with a single entry taken from app settings and the current machine and
 * user. Each change the model reports marks the view model dirty and re-runs validation, which
 * requires at least one dispatcher entry. Save validates first and stores only when there are no
 * errors. Cancel replaces the model with a fresh load.
 */
using System;
using System.Collections.ObjectModel;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using TELTATRA.Announcer.Runtime.DataRepository.Repositories;
using TELTATRA.Announcer.WPF.Resources;
using TELTATRA.Core.WPF.Helpers;

namespace TELTATRA.Announcer.WPF.ViewModels
{
    public class DispatchersViewModel : BaseViewModel
    {
        public static DispatchersViewModel Singleton = new DispatchersViewModel();

        #region Properties

        /// <summary> Gets or sets the repository. </summary>
        /// <value> The repository. </value>
        public DispatcherRepository Repository { get; set; } = new DispatcherRepository();

        private Runtime.DataRepository.Models.Dispatcher _model;
        public Runtime.DataRepository.Models.Dispatcher Model
        {
            // The first read calls LoadModel, which resets IsDirty and attaches the change
            // handler; later reads return the cached model.
            get { return _model ?? (_model = LoadModel()); }
            set { SetProperty(ref _model, value, AllPropertiesChanged); }
        }

        #endregion Properties

        #region Methods

        #region Private methods

        private Runtime.DataRepository.Models.Dispatcher LoadModel()
        {
            // Reset first so a stored model starts clean; the default branch sets it back to true
            // because that model exists only in memory until saved.
            IsDirty = false;
            var result = Repository.GetDefault();
            if (result == null)
            {
                result = new Runtime.DataRepository.Models.Dispatcher { DispatcherCollection = new ObservableCollection<Runtime.DataRepository.Models.DispatcherItem>() { new Runtime.DataRepository.Models.DispatcherItem
                {
                    DispatcherHostAddress = AppSettings.DispatcherEndpoint ?? "localhost",
                    Name = Environment.MachineName ?? "",
                    DomainUser = Environment.UserDomainName + @"\" + Environment.UserName,
                    IsConnectionWarningEnable = true,
                    WarningRepeatTime = TimeSpan.FromMinutes(5),
                    WarningMessage = Strings.Label_WarningText,
                    IsSecure = true
                } } };
                IsDirty = true;
            }
            result.ModelChanged += (sender, args) =>
            {
                IsDirty = true;
                ValidateModel();
            };
            return result;
        }

        #endregion Private methods

        public Runtime.DataRepository.Models.DispatcherItem GetNewDispatcher()
        {
            // Only the first entry gets local defaults; once the collection has entries, for
            // example two, host, name and domain user start as string.Empty.
            return new Runtime.DataRepository.Models.DispatcherItem
            {
                DispatcherHostAddress = Model.DispatcherCollection.Count > 0 ? string.Empty : AppSettings.DispatcherEndpoint ?? "localhost",
                Name = Model.DispatcherCollection.Count > 0 ? string.Empty : Environment.MachineName ?? "",
                DomainUser = Model.DispatcherCollection.Count > 0 ? string.Empty : Environment.UserDomainName + @"\" + Environment.UserName,
                IsConnectionWarningEnable = true,
                IsSecure = true,
                WarningRepeatTime = TimeSpan.FromMinutes(5),
                WarningMessage = Strings.Label_WarningText
            };
        }


        public override void ValidateModel()
        {
            // Cleared on each call, so only the current result remains; a null or empty collection
            // adds the single required-dispatcher error.
            Errors.Clear();
            if (Model.DispatcherCollection == null ||
                !Model.DispatcherCollection.Any())
            {
                Errors.Add(Strings.Error_DispatcherRequred);
            }
        }

        public void AllPropertiesChanged()
        {
            // nameof yields the bare name "DispatcherCollection", not
            // "Model.DispatcherCollection".
            OnPropertyChanged(nameof(Model.DispatcherCollection));
        }

        public override void Save()
        {
            // On errors the method returns before storing, leaving IsDirty unchanged.
            ValidateModel();
            if (HasErrors)
            {
                return;
            }
            Repository.Save(Model);
            IsDirty = false;
            base.Save();
        }

        public override void Cancel()
        {
            // Goes through the setter, so the cached model is replaced and the collection
            // notification is raised.
            Model = LoadModel();
            Load();
            base.Cancel();
        }

        #endregion Methods
    }
}
