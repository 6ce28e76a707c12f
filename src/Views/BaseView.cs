using System;
using System.Windows;
using Telerik.Windows.Controls;
using TELTATRA.Announcer.WPF.Interfaces;
using TELTATRA.Announcer.WPF.Resources;
using TELTATRA.Announcer.WPF.ViewModels;
using TELTATRA.Core.WPF.Helpers;

namespace TELTATRA.Announcer.WPF.Views
{
    /// <summary>
    /// Base of the program's screens: shows the view model's messages and questions, and joins the
    /// view to its view model.
    /// </summary>
    public class BaseView : Core.WPF.BaseClasses.BaseView, IDialog
    {
        public void ShowOkCancel(string title, string message, EventHandler<WindowClosedEventArgs> buttonCallback)
        {
            var result = RadDialog.Show(message, title, MessageBoxButton.OKCancel, MessageBoxImage.Question);

            buttonCallback?.Invoke(this, new WindowClosedEventArgs { DialogResult = result == MessageBoxResult.OK });
        }

        public void ShowSuccess(string message, string title = null)
        {
            RadDialog.Show(message, title ?? Strings.Title, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public void ShowError(string error, string title = null)
        {
            RadDialog.Show(error, title ?? Strings.Title, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary> Makes the view model this view's DataContext, hands it this view as its dialog and loads it. </summary>
        protected void LoadViewModel(BaseViewModel viewModel)
        {
            viewModel.Dialog = this;
            DataContext = viewModel;
            viewModel.Load();
        }

        protected void SaveClick(object sender, RoutedEventArgs e)
        {
            (DataContext as BaseViewModel)?.Save();
        }

        protected void CancelClick(object sender, RoutedEventArgs e)
        {
            (DataContext as BaseViewModel)?.Cancel();
        }
    }
}
