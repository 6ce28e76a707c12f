using TELTATRA.Announcer.Runtime.DataRepository.Models;

namespace TELTATRA.Announcer.Runtime.DataRepository.Repositories
{
    /// <summary> Stores the pronunciations (SayAsDictionary). </summary>
    public class SayAsDictionaryRepository : XmlRepository<SayAsDictionary>
    {
    }
}
