// Stand-in for Telerik UI for WPF: the base of view models.
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Raises property changes and runs work on the UI thread. Only <see cref="InvokeOnDispatcher"/>
    /// touches WPF, so view models also run where WPF cannot be loaded.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged, IDisposable
    {
        /// <inheritdoc/>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Runs the action on the WPF application's dispatcher, or at once where there is no application.</summary>
        public static void InvokeOnUIThread(Action action)
        {
            if (AppDomain.CurrentDomain.GetAssemblies().Any(a => a.GetName().Name == "PresentationFramework"))
            {
                InvokeOnDispatcher(action);
            }
            else
            {
                action();
            }
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>Raises <see cref="PropertyChanged"/>.</summary>
        protected virtual void OnPropertyChanged(string propertyName) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>Frees resources; override to free more.</summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InvokeOnDispatcher(Action action)
        {
            var dispatcher = Application.Current?.Dispatcher;
            if (dispatcher == null || dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                dispatcher.Invoke(action);
            }
        }
    }
}
