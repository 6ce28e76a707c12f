using System.Collections.ObjectModel;
using System.Linq;

namespace TELTATRA.Announcer.Runtime.DataRepository.Models
{
    /// <summary> Which strategies of which dispatchers are announced. </summary>
    public class Subscription : ModelBase
    {
        private ObservableCollection<AnnouncementCondition> _announcementConditions;

        public Subscription()
        {
            AnnouncementConditions = new ObservableCollection<AnnouncementCondition>();
        }

        /// <summary> The conditions; ModelChanged when the list or one of its items changes. </summary>
        public ObservableCollection<AnnouncementCondition> AnnouncementConditions
        {
            get => _announcementConditions;
            set => SetCollection(ref _announcementConditions, value);
        }

        public bool IsAnnouncementConditionsEmpty => AnnouncementConditions == null || !AnnouncementConditions.Any();
    }
}
