// Stand-in for Telerik UI for WPF: arguments of a window's Closed event.
using System;

namespace Telerik.Windows.Controls
{
    /// <summary>Carries the dialog result of a closed <see cref="RadWindow"/>.</summary>
    public class WindowClosedEventArgs : EventArgs
    {
        /// <summary>Gets or sets the window's dialog result.</summary>
        public bool? DialogResult { get; set; }
    }
}
