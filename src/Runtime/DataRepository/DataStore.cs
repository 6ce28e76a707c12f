using System;
using System.Configuration;
using System.Globalization;
using System.IO;

namespace TELTATRA.Announcer.Runtime.DataRepository
{
    /// <summary> The data folder that holds one XML file a model, and the record of its layout version. </summary>
    public static class DataStore
    {
        /// <summary> The version of the store's layout that this program writes. </summary>
        public const int CurrentVersion = 2;

        private static string _folder;

        /// <summary>
        /// The data folder: the app setting "DataFolder" (environment variables expanded) when present,
        /// else CommonApplicationData\TELTATRA\Announcer. Settable (tests use a temporary folder); null restores the default.
        /// </summary>
        public static string Folder
        {
            get => _folder ?? (_folder = DefaultFolder());
            set => _folder = value;
        }

        /// <summary> The file that records the layout version of the folder's files. </summary>
        public static string VersionRecordPath => Path.Combine(Folder, "StoreVersion.txt");

        /// <summary> Writes the layout version record (and creates the folder). </summary>
        internal static void WriteVersionRecord()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(VersionRecordPath, CurrentVersion.ToString(CultureInfo.InvariantCulture));
        }

        private static string DefaultFolder()
        {
            var setting = ConfigurationManager.AppSettings["DataFolder"];

            return string.IsNullOrWhiteSpace(setting)
                ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TELTATRA", "Announcer")
                : Environment.ExpandEnvironmentVariables(setting);
        }
    }
}
