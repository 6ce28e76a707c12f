using System;
using TELTATRA.Announcer.WPF.ViewModels;
using Telerik.Windows.Controls;
// ReSharper disable NotAccessedVariable
// ReSharper disable RedundantExtendsListEntry
namespace TELTATRA.Announcer.WPF.Views
{
    /// <summary> interaction logic for Subscription.xaml </summary>
    /// <seealso cref="System.Windows.Controls.UserControl" />
    public partial class Subscription : BaseView
    {
        /// <summary> Initializes a new instance of the <see cref="Subscription" /> class. </summary>
        public Subscription()
        {
          InitializeComponent();
          LoadViewModel(new SubscriptionViewModel());
        }
        private void RefreshStrategyDropDownItems(object sender, EventArgs e) {
            // Queued on the dispatcher so the drop-down finishes opening before its choices
            // reload; Dispatcher can be null, and then nothing loads.
            Dispatcher?.InvokeAsync(async () => {
                // Runs on every opening, so each drop-down shows the latest strategies.
                if (DataContext is SubscriptionViewModel viewModel) await viewModel.ExecuteLoadStrategies();
            });
        }
    }
}
