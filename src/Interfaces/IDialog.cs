/*
 * Declares plain, OK/Cancel, success and error message dialogs that callers can raise.
 */
using System;
using Telerik.Windows.Controls;

namespace TELTATRA.Announcer.WPF.Interfaces
{
    public interface IDialog
    {
        void Show(string title, string message);
        /// <summary>
        /// The choice arrives through the Telerik window-closed callback, not as a return value.
        /// </summary>
        void ShowOkCancel(string title, string message, EventHandler<WindowClosedEventArgs> buttonCallback);
        void ShowSuccess(string message, string title = null);
        void ShowError(string error, string title = null);
    }
}
