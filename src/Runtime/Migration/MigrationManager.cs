using System.IO;
using System.Linq;
using TELTATRA.Announcer.Runtime.DataRepository;
using TELTATRA.Announcer.Runtime.DataRepository.Repositories;

namespace TELTATRA.Announcer.Runtime.Migration
{
    /// <summary> Brings a data folder written in an earlier layout to the current one. </summary>
    public class MigrationManager
    {
        public static MigrationManager Singleton { get; } = new MigrationManager();

        /// <summary> Whether the last Run rewrote stored files of an earlier layout. </summary>
        public bool HasPerformMigration { get; private set; }

        /// <summary>
        /// With a version record nothing is done. Model files without one are an earlier layout: each is
        /// read and rewritten, then the record written. A new or empty folder just gets the record.
        /// </summary>
        public void Run()
        {
            HasPerformMigration = false;
            if (File.Exists(DataStore.VersionRecordPath)) return;

            if (Directory.Exists(DataStore.Folder) && Directory.EnumerateFiles(DataStore.Folder, "*.xml").Any())
            {
                Rewrite(new AlarmFormatRepository());
                Rewrite(new ConnectivityRepository());
                Rewrite(new DispatcherRepository());
                Rewrite(new SubscriptionRepository());
                Rewrite(new AudioSettingsRepository());
                Rewrite(new SayAsDictionaryRepository());
                HasPerformMigration = true;
            }

            // Written last, so a run cut short is run again at the next start.
            DataStore.WriteVersionRecord();
        }

        private static void Rewrite<T>(XmlRepository<T> repository) where T : class, new()
        {
            var model = repository.GetDefault();
            if (model != null) repository.Write(model);
        }
    }
}
