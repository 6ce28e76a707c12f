/*
 * Code-behind for the connectivity view: builds its XAML with a ConnectivityViewModel and forwards
 * startup and add-dispatcher button clicks to it. Changing the culture switches the application
 * culture and relocalizes dispatcher warnings that still show the default text.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.WPF.Helpers;
using TELTATRA.Announcer.WPF.ViewModels;
using TELTATRA.Announcer.WPF.Resources;

namespace TELTATRA.Announcer.WPF.Views
{
    public partial class Connectivity : BaseView
    {
        public Connectivity()
        {
            InitializeComponent();
            LoadViewModel(new ConnectivityViewModel());
        }

        private void CultureSelection_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = DataContext as ConnectivityViewModel;

            // Nothing happens until a model is attached.
            if (viewModel?.Model == null)
            {
                return;
            }

            // Read before the culture switch, so it holds the warning in the old language.
            var warningString = Strings.Label_WarningText;

            CultureManager.ChangeCulture(
                new CultureInfo(viewModel.Model.CurrentCultureCode));

            // Only messages equal to the old default warning are replaced; any other message is
            // left as is.
            foreach (DispatcherItem dispatcherItem in viewModel.Dispatcher.Model.DispatcherCollection)
            {
                if (dispatcherItem.WarningMessage == warningString)
                {
                    dispatcherItem.WarningMessage = Strings.Label_WarningText;
                }
            }
        }

        private void SetStartupWithWindows(object sender, RoutedEventArgs e)
        {
            (DataContext as ConnectivityViewModel)?.SetStartupWithWindows();
        }

        private void AddDispatcher(object sender, RoutedEventArgs e)
        {
            (DataContext as ConnectivityViewModel)?.AddNewDispatcher();
        }
    }
}
