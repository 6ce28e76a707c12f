using TELTATRA.Announcer.Runtime.DataRepository.Models;

namespace TELTATRA.Announcer.Runtime.DataRepository.Repositories
{
    /// <summary> Stores the dispatcher servers (Dispatcher). </summary>
    public class DispatcherRepository : XmlRepository<Dispatcher>
    {
    }
}
