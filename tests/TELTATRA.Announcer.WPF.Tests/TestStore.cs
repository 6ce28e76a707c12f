using System;
using System.IO;
using TELTATRA.Announcer.Runtime.DataRepository;
using TELTATRA.Announcer.WPF.ViewModels;

namespace TELTATRA.Announcer.WPF.Tests
{
    /// <summary>
    /// Points the store at a new temporary folder for one test, and forgets the shared dispatcher
    /// list so that it is read from there.
    /// </summary>
    public sealed class TestStore : IDisposable
    {
        public TestStore()
        {
            Folder = Path.Combine(Path.GetTempPath(), "announcer-tests", Guid.NewGuid().ToString("N"));
            DataStore.Folder = Folder;
            DispatchersViewModel.Singleton.Model = null;
        }

        public string Folder { get; }

        public void Dispose()
        {
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
        }
    }
}
