/*
 * Backs the dialog that edits one dispatcher connection: it validates the fields and runs a
 * connection test against the edited values. The constructor marks new items dirty and creates the
 * view that shows test results. Load hooks the item's change events so every edit revalidates.
 * Each validation then refreshes CanTest, which allows a test only while there are no errors.
 */
using System.Linq;
using System.Windows.Input;
using System.Text.RegularExpressions;
using TELTATRA.Announcer.Runtime.AlarmBroadcasterServiceReference;
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.WPF.Helpers;
using TELTATRA.Announcer.WPF.Resources;

namespace TELTATRA.Announcer.WPF.ViewModels
{
    public class DispatcherConnectionViewModel : BaseViewModel
    {
        private string _busyMessage;

        private bool _isTesting;

        public DispatcherItem Model { get; set; }

        public string BusyMessage
        {
            get => _busyMessage;
            set => SetProperty(ref _busyMessage, value, null, nameof(BusyMessage));
        }

        public bool IsTesting
        {
            get => _isTesting;
            set => SetProperty(ref _isTesting, value, null, nameof(IsTesting));
        }

        public DispatcherConnectionViewModel(DispatcherItem model, bool isNew)
        {
            Model = model;

            // A new item starts dirty and an existing one starts clean.
            IsDirty = isNew;

            // Success and error messages from the test are shown through this view.
            Dialog = new Views.BaseView();
        }

        public override void Load()
        {
            Model.ModelChanged += (sender, args) =>
            {
                IsDirty = true;
                ValidateModel();
            };

            ValidateModel();
            AllPropertiesChanged();
        }

        public override void ValidateModel()
        {
            Errors.Clear();

            if (string.IsNullOrWhiteSpace(Model.Name))
            {
                Errors.Add(Strings.Error_ConnectionNameEmpty);
            }

            if (Model.Name.Length > 200)
            {
                Errors.Add(Strings.Error_ConnectionNameLength);
            }

            if (string.IsNullOrWhiteSpace(Model.DispatcherHostAddress))
            {
                Errors.Add(Strings.Error_DispatcherHostAddressEmpty);
            }

            if (Model.DispatcherHostAddress.Length > 200)
            {
                Errors.Add(Strings.Error_DispatcherHostAddressLength);
            }

            if (string.IsNullOrWhiteSpace(Model.DomainUser) == false)
            {
                // Requires at least three characters, then a backslash or a slash, then at least
                // three more. For example, "abc\xyz" passes and "ab\xyz" fails. The pattern is
                // anchored only at the start. A blank value skips this check, so the field is
                // optional.
                var regex = new Regex(@"^.{3,}(\\|\/).{3,}");

                if (regex.IsMatch(Model.DomainUser) == false)
                {
                    Errors.Add(Strings.Error_InvalidDomainUser);
                }
            }

            // IsNullOrEmpty is used here, so a message of only spaces passes.
            if (string.IsNullOrEmpty(Model.WarningMessage))
            {
                Errors.Add(Strings.Error_WarningTextEmpty);
            }

            if (Model.WarningMessage.Length > 400)
            {
                Errors.Add(Strings.Error_WarningTextLength);
            }

            // Accepts 5 to 59 minutes inclusive. For example, 4 min 59 s (4.98) fails and 59 min
            // 30 s (59.5) fails.
            if (Model.WarningRepeatTime.TotalMinutes < 5 || Model.WarningRepeatTime.TotalMinutes > 59)
            {
                Errors.Add(Strings.Error_WarningRepeatTime);
            }

            // CanTest reads Errors, so it is refreshed after every validation.
            OnPropertyChanged(nameof(CanTest));
        }

        public void AllPropertiesChanged()
        {
            OnPropertyChanged(nameof(Model.Name));
            OnPropertyChanged(nameof(Model.DomainUser));
            OnPropertyChanged(nameof(Model.IsConnectionWarningEnable));
            OnPropertyChanged(nameof(Model.WarningMessage));
            OnPropertyChanged(nameof(Model.IsSecure));
            OnPropertyChanged(nameof(Model.WarningRepeatTime));
        }

        public bool CanTest => !Errors.Any();

        public ICommand TestDispatcherCommand => new Telerik.Windows.Controls.DelegateCommand(o => TestDispatcher());

        private async void TestDispatcher()
        {
            try
            {
                BusyMessage = Strings.Message_Testing;
                IsBusy = true;
                IsTesting = true;

                // The test runs on the edited Model, so unsaved values are tested.
                var result = await DispatcherTester.TestDispatcherConnection(Model);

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
                // Both flags are cleared in finally, so they reset whether the test succeeds,
                // fails or throws.
                IsBusy = false;
                IsTesting = false;
            }
        }

        public ICommand CancelTestCommand => new Telerik.Windows.Controls.DelegateCommand(o => CancelTest());

        public void CancelTest()
        {
            // The cancel goes through the DispatcherTester helper rather than this instance. When
            // the awaited test returns, TestDispatcher still resets its flags.
            DispatcherTester.CancelTest();
        }
    }
}
