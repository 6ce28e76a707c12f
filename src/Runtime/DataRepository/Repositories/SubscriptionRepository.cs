using TELTATRA.Announcer.Runtime.DataRepository.Models;

namespace TELTATRA.Announcer.Runtime.DataRepository.Repositories
{
    /// <summary> Stores the subscriptions (Subscription). </summary>
    public class SubscriptionRepository : XmlRepository<Subscription>
    {
    }
}
