// PLACEHOLDER: replaced by the owner of this file.
using TELTATRA.Announcer.Runtime;

namespace TELTATRA.Announcer.WPF.Helpers
{
    public static class SingleInstanceManager
    {
        public static AnnouncerRuntime Runtime { get; } = new AnnouncerRuntime();
    }
}
