// Stand-in for Telerik UI for WPF: a window used as a modal popup.
using System;
using System.Windows;

namespace Telerik.Windows.Controls
{
    /// <summary>A standard window whose <see cref="Header"/> is its title and whose Closed event carries the dialog result.</summary>
    public class RadWindow : Window
    {
        /// <summary>Initializes a new instance owned by the application's visible main window, if any.</summary>
        public RadWindow()
        {
            var main = Application.Current?.MainWindow;
            if (main != null && main != this && main.IsVisible)
            {
                Owner = main;
            }
        }

        /// <summary>Raised after the window has closed, with its dialog result.</summary>
        public new event EventHandler<WindowClosedEventArgs> Closed;

        /// <summary>Gets or sets the header, shown as the window title.</summary>
        public object Header
        {
            get => Title;
            set => Title = value?.ToString();
        }

        /// <inheritdoc/>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            Closed?.Invoke(this, new WindowClosedEventArgs { DialogResult = DialogResult });
        }
    }
}
