using System.Windows;
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.WPF.ViewModels;

namespace TELTATRA.Announcer.WPF.Views
{
    /// <summary> Edits one dispatcher; OK and Cancel close the window that holds it with that dialog result. </summary>
    public partial class DispatcherConnection : BaseView
    {
        public DispatcherConnection(DispatcherItem item, bool isNew)
        {
            InitializeComponent();
            var viewModel = new DispatcherConnectionViewModel(item, isNew);
            DataContext = viewModel;
            viewModel.Load();
        }

        private void OkClick(object sender, RoutedEventArgs e) => Window.GetWindow(this).DialogResult = true;

        private void CloseClick(object sender, RoutedEventArgs e) => Window.GetWindow(this).DialogResult = false;
    }
}
