/*
 * Builds the alarm format view with an AlarmFormatViewModel; a popup lists alarm properties, and
 * picking one inserts its placeholder at the text box caret, then returns the caret and focus to
 * the box.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Telerik.Windows.Controls;
using TELTATRA.Announcer.Runtime.Models;
using TELTATRA.Announcer.WPF.ViewModels;

namespace TELTATRA.Announcer.WPF.Views
{
    public partial class AlarmFormat : BaseView
    {
        public AlarmFormat()
        {
            InitializeComponent();
            LoadViewModel(new AlarmFormatViewModel());
        }

        private void ShowAlarmPropertiesPopup(object sender, RoutedEventArgs e)
        {
            AlarmPropertyPopup.IsOpen = true;
        }

        private void AlarmPropertySelected(object sender, RoutedEventArgs e)
        {
            AlarmPropertyPopup.IsOpen = false;
            
            var view = e.Source as ListView;

            var alarmPropertiesCollection = view?.ItemsSource as List<AlarmProperty>;

            // The caret is read before Text is reassigned, since assigning new text resets it.
            var cursorPosition = FormatEditText.SelectionStart;

            if (view?.SelectedIndex >= 0)
            {
                var newInsert = alarmPropertiesCollection?[view.SelectedIndex].Placeholder;

                // The caret moves past the insert, e.g. caret 5 plus a 7-character placeholder
                // gives 12.
                cursorPosition += newInsert.Length;

                FormatEditText.Text = FormatEditText.Text.Insert(
                    FormatEditText.SelectionStart, newInsert);
            }

            AlarmPropertiesListView.UnselectAll();

            // Queued on the dispatcher so the caret and focus are applied after this handler
            // finishes.
            Dispatcher?.InvokeAsync(() =>
            {
                FormatEditText.SelectionStart = cursorPosition;
                FormatEditText?.Focus();
            });
        }
    }
}
