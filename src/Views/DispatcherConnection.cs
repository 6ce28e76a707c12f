// PLACEHOLDER: replaced by the owner of this file.
using TELTATRA.Announcer.Runtime.DataRepository.Models;
using TELTATRA.Announcer.WPF.ViewModels;

namespace TELTATRA.Announcer.WPF.Views
{
    public class DispatcherConnection : BaseView
    {
        public DispatcherConnection(DispatcherItem item, bool isNew)
        {
            DataContext = new DispatcherConnectionViewModel(item, isNew);
        }
    }
}
