// PLACEHOLDER: replaced by the owner of this file.
namespace TELTATRA.Announcer.Runtime.AlarmBroadcasterServiceReference
{
    public class AlarmEvent
    {
    }
}
