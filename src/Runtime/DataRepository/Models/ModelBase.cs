using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace TELTATRA.Announcer.Runtime.DataRepository.Models
{
    /// <summary>
    /// Base of the stored models: PropertyChanged for bindings, and ModelChanged whenever the stored
    /// data changes (the model's own values, a watched collection, or an item of one).
    /// </summary>
    public abstract class ModelBase : INotifyPropertyChanged
    {
        /// <summary> The items of each watched collection that this model listens to. </summary>
        private readonly Dictionary<object, List<ModelBase>> _watchedItems = new Dictionary<object, List<ModelBase>>();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary> Raised when data that is stored changes; not for view-only flags. </summary>
        public event EventHandler ModelChanged;

        protected void OnPropertyChanged([CallerMemberName] string name = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

        protected void OnModelChanged() => ModelChanged?.Invoke(this, EventArgs.Empty);

        /// <summary> Sets a stored value; raises PropertyChanged and ModelChanged when it changes. </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (!SetFlag(ref field, value, name)) return false;

            OnModelChanged();
            return true;
        }

        /// <summary> Sets a view-only value (not stored); raises only PropertyChanged when it changes. </summary>
        protected bool SetFlag<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;

            field = value;
            OnPropertyChanged(name);
            return true;
        }

        /// <summary>
        /// Replaces a watched collection: unhooks the old one, hooks the new one and its items,
        /// raises PropertyChanged and ModelChanged.
        /// </summary>
        protected bool SetCollection<TItem>(ref ObservableCollection<TItem> field, ObservableCollection<TItem> value,
            [CallerMemberName] string name = null) where TItem : ModelBase
        {
            if (ReferenceEquals(field, value)) return false;

            if (field != null)
            {
                field.CollectionChanged -= WatchedCollectionChanged;
                HookItems(field, null);
            }

            field = value;

            if (value != null)
            {
                value.CollectionChanged += WatchedCollectionChanged;
                HookItems(value, value);
            }

            OnPropertyChanged(name);
            OnModelChanged();
            return true;
        }

        private void WatchedCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A reset carries no old items, so the hooked items are kept per collection and re-synced.
            HookItems(sender, (IEnumerable)sender);
            OnModelChanged();
        }

        /// <summary> Unhooks the items hooked for the collection, then hooks the given items. </summary>
        private void HookItems(object collection, IEnumerable items)
        {
            if (_watchedItems.TryGetValue(collection, out var hooked))
            {
                foreach (var item in hooked) item.ModelChanged -= ItemModelChanged;
                _watchedItems.Remove(collection);
            }

            if (items == null) return;

            hooked = items.OfType<ModelBase>().ToList();
            foreach (var item in hooked) item.ModelChanged += ItemModelChanged;
            _watchedItems[collection] = hooked;
        }

        private void ItemModelChanged(object sender, EventArgs e) => OnModelChanged();
    }
}
