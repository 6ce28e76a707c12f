// Stand-in for the maker's core WPF library: the base of the program's views.
using System.Windows;
using System.Windows.Controls;
using TELTATRA.Core.WPF.Helpers;

namespace TELTATRA.Core.WPF.BaseClasses
{
    /// <summary>A user control with a logger and a message box.</summary>
    public class BaseView : UserControl
    {
        /// <summary>Gets the view's logger.</summary>
        public Logger Logger { get; } = new Logger();

        /// <summary>Shows an information message.</summary>
        public virtual void Show(string title, string message) =>
            RadDialog.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Information);
    }
}
