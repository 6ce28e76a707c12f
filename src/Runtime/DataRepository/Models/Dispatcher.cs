using System.Collections.ObjectModel;

namespace TELTATRA.Announcer.Runtime.DataRepository.Models
{
    /// <summary> The dispatcher servers the announcer listens to. </summary>
    public class Dispatcher : ModelBase
    {
        private ObservableCollection<DispatcherItem> _dispatcherCollection;

        public Dispatcher()
        {
            DispatcherCollection = new ObservableCollection<DispatcherItem>();
        }

        /// <summary> The servers; ModelChanged when the list or one of its items changes. </summary>
        public ObservableCollection<DispatcherItem> DispatcherCollection
        {
            get => _dispatcherCollection;
            set => SetCollection(ref _dispatcherCollection, value);
        }
    }
}
