/*
 * Edits the single stored Subscription, whose announcement conditions each pair a dispatcher with
 * a strategy, and keeps those conditions matched to the shared dispatcher list. Load hooks the
 * dispatcher events, fetches each dispatcher's strategies from its service, then reads the stored
 * subscription in the background. Changes to the dispatcher model, to the connectivity settings or
 * to the subscription itself re-run ConfigureSubscriptions and ValidateModel, which fill Errors
 * and set flags on conditions. Save writes both the subscription and the dispatcher settings, and
 * the dirty state combines this view model's flag with the dispatcher view model's.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.Runtime.DataRepository.Repositories;
using TELTATRA.Announcer.Runtime.Helpers;
using TELTATRA.Announcer.WPF.DispatcherServiceReference;
using TELTATRA.Announcer.WPF.Helpers;
using TELTATRA.Announcer.WPF.Resources;
using Telerik.Windows.Controls;

namespace TELTATRA.Announcer.WPF.ViewModels
{
    public class SubscriptionViewModel : BaseViewModel
    {
        private Subscription _model;

        public SubscriptionRepository Repository { get; set; } = new SubscriptionRepository();
        public ConnectivityRepository ConnectivityRepository { get; set; } = new ConnectivityRepository();
        public DispatchersViewModel Dispatcher
        {
            get { return DispatchersViewModel.Singleton; }
        }
        /// <summary>
        /// The getter also reports Dispatcher.IsDirty, but the setter only changes the local flag,
        /// so setting it to false still reads true while dispatcher edits are pending.
        /// </summary>
        public override bool IsDirty
        {
            get
            {
                return _isDirty || Dispatcher.IsDirty;
            }
            set
            {
                base.SetProperty(ref _isDirty, value, () =>
                {
                    OnPropertyChanged("CanSave");
                    OnModelDirty(value);
                });
            }
        }
        public Subscription Model
        {
            get { return _model; }
            set
            {
                // The previous instance is kept so its ModelChanged handler can be removed;
                // otherwise a replaced subscription would still mark this view model dirty.
                var old = _model;

                if (!base.SetProperty(ref _model, value))
                    return;

                if (old != null)
                    old.ModelChanged -= HandleModelChanged;

                if (_model != null)
                    _model.ModelChanged += HandleModelChanged;

                ValidateModel();
            }
        }
        /// <summary>
        /// Each read of the property builds a new DelegateCommand instance.
        /// </summary>
        public ICommand AddCommand => new DelegateCommand(o => Add());
        /// <summary>
        /// The command parameter must be a boxed Guid, because the cast throws for any other value.
        /// </summary>
        public ICommand DeleteCommand => new DelegateCommand(o => Delete((Guid)o));


        public void Add()
        {
            if (Model == null)
                return;

            if (Model.AnnouncementConditions == null)
                Model.AnnouncementConditions = new ObservableCollection<AnnouncementCondition>();

            // A new condition points at the first dispatcher, or at Guid.Empty when the list is
            // null or empty.
            Model.AnnouncementConditions.Add(new AnnouncementCondition
            {
                DispatcherId = Dispatcher.Model.DispatcherCollection?.FirstOrDefault()?.Id ?? Guid.Empty
            });
        }
        public void Delete(Guid id)
        {
            // An unknown id, or a missing model or condition list, makes Delete do nothing.
            var condition = Model?.AnnouncementConditions?.FirstOrDefault(a => a.Id == id);

            if (condition == null)
                return;

            Model.AnnouncementConditions.Remove(condition);
        }
        private void HandleModelChanged(object sender, EventArgs e)
        {
            // Any edit inside the subscription marks it dirty and revalidates at once.
            IsDirty = true;
            ValidateModel();
        }
        public SubscriptionViewModel()
        {
            ConnectivityRepository.ModelChanged += HandleConnectivityConfigurationChanged;
        }

        private void HandleConnectivityConfigurationChanged(object sender, EventArgs e)
        {
            // Strategy reloads run on the UI thread because they change the bound Strategies
            // collections. ConfigureSubscriptions handles its own switch to that thread.
            ViewModelBase.InvokeOnUIThread(() => LoadStrategies());
            ConfigureSubscriptions();
        }

        /// <summary>
        /// Removes conditions whose dispatcher no longer exists and adds one blank condition for
        /// each dispatcher that has none. Example: dispatchers A and B with conditions for A and C
        /// leaves A's condition, drops C's and adds one for B. With no dispatchers or no model, the
        /// conditions are left untouched.
        /// </summary>
        private void ConfigureSubscriptions()
        {
            if (!Dispatcher.Model.DispatcherCollection.Any() || Model == null)
                return;

            ViewModelBase.InvokeOnUIThread(() =>
            {
                // ToList takes a snapshot, so removing items does not change the collection while
                // the query is still enumerating it.
                foreach (var extraCondition in Model.AnnouncementConditions.Where(a => !Dispatcher.Model.DispatcherCollection.Select(d => d.Id).Contains(a.DispatcherId)).ToList())
                {
                    Model.AnnouncementConditions.Remove(extraCondition);
                }

                foreach (var dispatcher in Dispatcher.Model.DispatcherCollection.Where(d => !Model.AnnouncementConditions.Select(a => a.DispatcherId).Contains(d.Id)).ToList())
                {
                    Model.AnnouncementConditions.Add(new AnnouncementCondition { DispatcherId = dispatcher.Id });
                }
            });
        }

        public override void Load()
        {
            // Dispatcher events are hooked first, so later dispatcher loads and saves reach this
            // view model.
            HookupDispatcher();
            LoadStrategies();
            LoadModel();
        }

        private void LoadModel()
        {
            ExecuteAsync(ExecuteLoadModel);
        }

        private void LoadStrategies()
        {
            ExecuteAsync(ExecuteLoadStrategies);
        }

        private async Task ExecuteLoadModel()
        {
            // The dirty flag and errors are reset before the fetch, so nothing from the previous
            // subscription remains.
            IsDirty = false;
            Errors.Clear();

            var model = await Task.Run(() => Repository.GetDefault());

            // When nothing is stored, a subscription with one empty condition is created and
            // marked dirty so that it can be saved.
            if (model == null)
            {
                model = new Subscription();
                model.AnnouncementConditions.Add(new AnnouncementCondition());
                IsDirty = true;
            }

            // The Model setter subscribes to the new instance and validates it. The following
            // ConfigureSubscriptions call then matches its conditions to the current dispatchers.
            Model = model;

            ConfigureSubscriptions();
        }

        public async Task ExecuteLoadStrategies()
        {
            // Without a connectivity configuration no dispatcher service is contacted and
            // validation is not re-run.
            if (ConnectivityRepository.GetDefault() == null)
            {
                return;
            }
            foreach (var item in DispatchersViewModel.Singleton.Model.DispatcherCollection)
            {
                await LoadDispatcherStrategies(item);
            }
            ValidateModel();
        }

        /// <summary>
        /// Merges the fetched strategies into dispatcherItem.Strategies by name, keeping existing
        /// entries with the same name. If the service call fails, the error is logged and the
        /// finally block still runs with an empty list, so only the all-strategies entry remains.
        /// </summary>
        private async Task LoadDispatcherStrategies(DispatcherItem dispatcherItem)
        {
            var strategies = new List<StrategyDto>();
            try
            {
                using (var client = new DispatcherServiceClient())
                {
                    client.UpdateClient(dispatcherItem);
                    strategies = await client.FetchAllStrategiesAsync();
                }

            }
            catch (Exception ex)
            {
                base.Logger.LogException(ex, "Exception occur while communicating with TELTATRA Dispatcher.");
            }
            finally
            {
                if (strategies == null)
                    strategies = new List<StrategyDto>();

                strategies = strategies.OrderBy(s => s.Name).ToList();

                // The all-strategies entry is always placed first, ahead of the strategies sorted
                // by name.
                strategies.Insert(0, new StrategyDto { Name = Strings.Label_AllStrategies });

                foreach (var removedStrategy in dispatcherItem.Strategies.Where(x => !strategies.Any(y => x.Name == y.Name)).ToList())
                {
                    dispatcherItem.Strategies.Remove(removedStrategy);
                }

                // Each new strategy is inserted at its index in the fetched list. Example:
                // existing [All, B] and fetched [All, A, B] puts A at index 1. Removal runs first,
                // so the remaining entries are all in the fetched list.
                foreach (var newStrategy in strategies.Where(x => !dispatcherItem.Strategies.Any(y => x.Name == y.Name)))
                {
                    var insertIndex = strategies.IndexOf(newStrategy);
                    dispatcherItem.Strategies.Insert(insertIndex, newStrategy);
                }
            }
        }

        private void HookupDispatcher()
        {
            // Removing each handler before adding it means that repeated Load calls, for example
            // from Cancel, never attach the same handler twice.
            Dispatcher.ModelLoaded -= DispatcherLoaded;
            Dispatcher.ModelLoaded += DispatcherLoaded;

            Dispatcher.ModelSaved -= DispatcherSaved;
            Dispatcher.ModelSaved += DispatcherSaved;

            // Called once directly so the already loaded dispatcher model is handled without
            // waiting for an event.
            DispatcherLoaded(null, null);
        }
        private void DispatcherLoaded(object sender, EventArgs e)
        {
            // The dispatcher Model instance can change on each load, so the handler is moved to
            // whichever instance is current.
            Dispatcher.Model.ModelChanged -= DispatcherModelChanged;
            Dispatcher.Model.ModelChanged += DispatcherModelChanged;

            ConfigureSubscriptions();

            DispatcherModelChanged(null, null);
        }
        private void DispatcherModelChanged(object sender, EventArgs e)
        {
            ValidateModel();

            DispatcherPropertiesChanged();
        }
        /// <summary>
        /// After the dispatcher settings are saved, the subscription is reloaded, which clears the
        /// local dirty flag, and then the dirty-state bindings are refreshed.
        /// </summary>
        private async void DispatcherSaved(object sender, EventArgs e)
        {
            await ExecuteLoadModel();
            DispatcherPropertiesChanged();
        }
        private void CancelDispatcher()
        {
            Dispatcher.Cancel();
        }
        /// <summary>
        /// IsDirty and CanSave depend on Dispatcher.IsDirty, which raises no notification on this
        /// view model, so both are raised here by hand.
        /// </summary>
        private void DispatcherPropertiesChanged()
        {
            OnPropertyChanged("IsDirty");
            OnPropertyChanged("CanSave");
        }
        protected override void Dispose(bool disposing)
        {
            // Every handler attached in the constructor and by HookupDispatcher is detached so the
            // singleton dispatcher view model stops calling back into this object.
            ConnectivityRepository.ModelChanged -= HandleConnectivityConfigurationChanged;
            CultureManager.CultureUpdated -= this.CultureUpdated;

            Dispatcher.Model.ModelChanged -= DispatcherModelChanged;
            Dispatcher.ModelLoaded -= DispatcherLoaded;
            Dispatcher.ModelSaved -= DispatcherSaved;

            base.Dispose(disposing);
        }
        public override void ValidateModel()
        {
            Errors.Clear();

            // At least one set of announcement conditions 
            if (Model == null || Model.IsAnnouncementConditionsEmpty)
            {
                Errors.Add(Strings.Error_AtLeastOneSubscription);
            }

            if (Model != null)
            {
                if (!Model.IsAnnouncementConditionsEmpty)
                {
                    foreach (var condition in Model.AnnouncementConditions)
                    {
                        // The flag is cleared on every pass so that a pair that is no longer
                        // duplicated loses its mark before the grouping below sets it again.
                        condition.IsStrategyDuplicated = false;

                        // The error names the strategy, or passes null when the dispatcher or
                        // strategy cannot be found.
                        if (condition.MessagePrefix.Length > 400)
                        {
                            Errors.Add(string.Format(Strings.Error_StrategyMessagePrefixLength,
                                Dispatcher.Model.DispatcherCollection.FirstOrDefault(d => d.Id == condition.DispatcherId)
                                ?.Strategies.FirstOrDefault(s => s.Id == condition.StrategyId)?.Name));
                        }

                        // True only when the condition's dispatcher exists and none of its
                        // strategies has that id. An unknown dispatcher gives false through the
                        // null-coalescing step.
                        condition.IsStrategyIdNotFound =
                            Dispatcher.Model.DispatcherCollection.FirstOrDefault(d => d.Id == condition.DispatcherId)
                                ?.Strategies.All(s => s.Id != condition.StrategyId) ?? false;
                    }

                    // Strategy should be found on the configuration server.
                    if (Model.AnnouncementConditions.Any(c => c.IsStrategyIdNotFound))
                    {
                        Errors.Add(string.Format(Strings.Message_CouldNotBeFound, Strings.Label_Strategy));
                    }

                    // Same strategy can not be configured twice for the same server.
                    var duplicates = Model.AnnouncementConditions.GroupBy(a => new
                    {
                        StrategyId = a.StrategyId,
                        DispatcherId = a.DispatcherId
                    });

                    // Example: two conditions with the same dispatcher and strategy are both
                    // flagged, and one error is added for their group.
                    foreach (var group in duplicates)
                    {
                        if (group.Count() > 1)
                        {
                            foreach (var condition in group)
                            {
                                condition.IsStrategyDuplicated = true;
                            }

                            Errors.Add(string.Format(Strings.Error_StrategyDuplicated, 
                                Dispatcher.Model.DispatcherCollection.FirstOrDefault(d => d.Id == group.Key.DispatcherId)
                                ?.Strategies.FirstOrDefault(s => s?.Id == group.Key.StrategyId)?.Name));

                        }
                    }

                    // Each configured server requires at least one subscription.
                    foreach (var dispatcher in Dispatcher.Model.DispatcherCollection.Where(d => Model.AnnouncementConditions.All(a => a.DispatcherId != d.Id)))
                    {
                        Errors.Add(string.Format(Strings.Error_AtLeastOneSubscriptionForDispatcher, dispatcher.Name));
                    }
                }

                // At least one alarm state should be enabled for announcement.
                if (Dispatcher.Model.DispatcherCollection?.Any(d => !d.IsAnnouncedInActiveAcked &&
                                                                   !d.IsAnnouncedInActiveUnack &&
                                                                   !d.IsAnnouncedInInactiveAcked &&
                                                                   !d.IsAnnouncedInInactiveUnack) == true)
                {
                    Errors.Add(Strings.Error_AlarmStateToAnnounce);
                }

                if (Dispatcher.Model.DispatcherCollection == null || !Dispatcher.Model.DispatcherCollection.Any())
                {
                    Errors.Add(Strings.Error_DispatcherRequred);
                }

            }
        }

        public override void Save()
        {
            // Validation runs again so that Save never writes a model with errors.
            ValidateModel();

            if (HasErrors)
            {
                return;
            }

            // The subscription is written before the dispatcher settings.
            Repository.Save(Model);
            Dispatcher.Save();

            // Only the local flag is cleared; IsDirty still reflects the dispatcher until it
            // reports a clean state.
            IsDirty = false;

            base.Save();
        }

        public override void Cancel()
        {
            // When dirty, dispatcher edits are discarded and everything is reloaded from storage
            // and the services; otherwise the base cancel runs.
            if (IsDirty)
            {
                CancelDispatcher();
                Load();
            }
            else
            {
                base.Cancel();
            }
        }
    }
}
