// PLACEHOLDER: replaced by the owner of this file.
using System.Threading.Tasks;

namespace TELTATRA.Announcer.Runtime
{
    public class AnnouncerRuntime
    {
        public void Start() { }

        public Task Stop() => Task.CompletedTask;
    }
}
