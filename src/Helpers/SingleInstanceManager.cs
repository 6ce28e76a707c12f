using System.Threading;
using TELTATRA.Announcer.Runtime;

namespace TELTATRA.Announcer.WPF.Helpers
{
    /// <summary> Keeps the program to one running copy (a named mutex) and holds its announcing engine. </summary>
    public static class SingleInstanceManager
    {
        private const string MutexName = "TELTATRA.Announcer.WPF.SingleInstance";

        private static Mutex _mutex;

        /// <summary> The program's one engine. </summary>
        public static AnnouncerRuntime Runtime { get; } = new AnnouncerRuntime();

        /// <summary>
        /// Takes the mutex for this copy and holds it until <see cref="Release"/>; false when another copy holds it.
        /// </summary>
        public static bool TryTakeInstance()
        {
            var mutex = new Mutex(true, MutexName, out var createdNew);
            if (!createdNew)
            {
                // Not owned: it belongs to the running copy.
                mutex.Dispose();
                return false;
            }

            _mutex = mutex;
            return true;
        }

        /// <summary> Lets a later copy start. Called on the thread that took the mutex. </summary>
        public static void Release()
        {
            if (_mutex == null) return;
            _mutex.ReleaseMutex();
            _mutex.Dispose();
            _mutex = null;
        }
    }
}
