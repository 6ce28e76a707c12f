using TELTATRA.Announcer.Runtime.DataRepository.Models;

namespace TELTATRA.Announcer.Runtime.DataRepository.Repositories
{
    /// <summary> Stores the alarm wording (AlarmFormat). </summary>
    public class AlarmFormatRepository : XmlRepository<AlarmFormat>
    {
    }
}
