using System;
using System.IO;

namespace robotManager.Helpful
{
    /// <summary>
    /// Base of every settings class: saved and loaded as XML files under Settings\.
    /// </summary>
    [Serializable]
    public abstract class Settings
    {
        public static string AdviserFilePathAndName(string name, string key)
        {
            return Path.Combine(Others.GetCurrentDirectory, "Settings", name + "-" + key + ".xml");
        }

        public bool Save(string path)
        {
            try
            {
                string folder = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(folder))
                    Directory.CreateDirectory(folder);
                return XmlSerializer.Serialize(path, this);
            }
            catch (Exception e)
            {
                Logging.WriteError("Settings > Save(string path): " + e, true);
            }
            return false;
        }

        /// <summary>
        /// Throws when the file cannot be read: the caller keeps what it had. The file is read
        /// whole first, so it is free again when the object's constructor runs.
        /// </summary>
        public static T Load<T>(string path)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            using (var reader = new StringReader(File.ReadAllText(path)))
                return (T) serializer.Deserialize(reader);
        }
    }
}
