using System.Collections.ObjectModel;

namespace TELTATRA.Announcer.Runtime.DataRepository.Models
{
    /// <summary> Pronunciations: texts and how each is to be spoken. </summary>
    public class SayAsDictionary : ModelBase
    {
        private ObservableCollection<SayAsEntry> _entries;

        public SayAsDictionary()
        {
            Entries = new ObservableCollection<SayAsEntry>();
        }

        /// <summary> The entries; ModelChanged when the list or one of its items changes. </summary>
        public ObservableCollection<SayAsEntry> Entries
        {
            get => _entries;
            set => SetCollection(ref _entries, value);
        }
    }
}
