using System;
using System.IO;
using System.Xml.Serialization;

namespace TELTATRA.Announcer.Runtime.DataRepository.Repositories
{
    /// <summary> Stores one model as &lt;DataStore.Folder&gt;/&lt;type name&gt;.xml with XmlSerializer. </summary>
    public abstract class XmlRepository<T> where T : class, new()
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(T));

        /// <summary> The model's file in the current data folder. </summary>
        public string FilePath => Path.Combine(DataStore.Folder, typeof(T).Name + ".xml");

        /// <summary> The stored model, or null when none is stored. </summary>
        public T GetDefault()
        {
            var path = FilePath;
            if (!File.Exists(path)) return null;

            using (var stream = File.OpenRead(path))
            {
                return (T)Serializer.Deserialize(stream);
            }
        }

        /// <summary> Stores the model, and records the store's layout version when the folder has no record yet. </summary>
        public virtual void Save(T model)
        {
            Write(model);

            if (!File.Exists(DataStore.VersionRecordPath)) DataStore.WriteVersionRecord();
        }

        /// <summary> Writes the model to a temporary file, then puts it in place, so a crash leaves no half file. </summary>
        internal void Write(T model)
        {
            if (model == null) throw new ArgumentNullException(nameof(model));

            Directory.CreateDirectory(DataStore.Folder);
            var path = FilePath;
            var temp = path + ".tmp";

            using (var stream = File.Create(temp))
            {
                Serializer.Serialize(stream, model);
            }

            if (File.Exists(path)) File.Replace(temp, path, null);
            else File.Move(temp, path);
        }
    }
}
