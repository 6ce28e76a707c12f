using TELTATRA.Announcer.Runtime.DataRepository.Models;

namespace TELTATRA.Announcer.Runtime.DataRepository.Repositories
{
    /// <summary> Stores the audio settings (AudioSettings). </summary>
    public class AudioSettingsRepository : XmlRepository<AudioSettings>
    {
    }
}
