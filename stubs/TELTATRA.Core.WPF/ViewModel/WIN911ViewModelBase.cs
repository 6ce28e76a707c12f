// Stand-in for the maker's core WPF library: the base of view models that can be saved or cancelled.
using TELTATRA.Core.WPF.Helpers;
using Telerik.Windows.Controls;

namespace TELTATRA.Core.WPF.ViewModel
{
    /// <summary>A view model with unsaved changes, errors, save and cancel; uses no WPF type.</summary>
    public abstract class WIN911ViewModelBase : ViewModelBase
    {
        /// <summary>Gets or sets whether there are unsaved changes.</summary>
        public abstract bool IsDirty { get; set; }

        /// <summary>Gets whether the data has errors.</summary>
        public abstract bool HasErrors { get; }

        /// <summary>Gets the view model's logger.</summary>
        public Logger Logger { get; } = new Logger();

        /// <summary>Saves the changes.</summary>
        public abstract void Save();

        /// <summary>Drops the changes.</summary>
        public abstract void Cancel();
    }
}
