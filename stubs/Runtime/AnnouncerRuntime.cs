// Stand-in for the announcing engine (it takes alarms from the dispatchers and speaks them), which is not part of
// this program's source: the program only starts and stops it, so here both do nothing.
using System.Threading.Tasks;

namespace TELTATRA.Announcer.Runtime
{
    /// <summary> The announcing engine that the program starts at its start and stops on Exit. </summary>
    public class AnnouncerRuntime
    {
        /// <summary> Starts announcing. </summary>
        public void Start() { }

        /// <summary> Stops announcing; the task ends once it has stopped. </summary>
        public Task Stop() => Task.CompletedTask;
    }
}
