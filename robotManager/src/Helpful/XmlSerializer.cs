using System;
using System.IO;

namespace robotManager.Helpful
{
    public static class XmlSerializer
    {
        public static bool Serialize(string path, object @object)
        {
            try
            {
                // The serializer is built from the runtime type, so a derived object writes its
                // own fields.
                var serializer = new System.Xml.Serialization.XmlSerializer(@object.GetType());
                // false overwrites any existing file.
                using (var writer = new StreamWriter(path, false, System.Text.Encoding.UTF8))
                    serializer.Serialize(writer, @object);
                return true;
            }
            catch (Exception e)
            {
                Logging.WriteError("XmlSerializer > Serialize(string path, object @object): " + e, true);
            }
            return false;
        }

        /// <summary>
        /// The object of the file, or default when it cannot be read.
        /// </summary>
        public static T Deserialize<T>(string path)
        {
            try
            {
                // Whatever Settings.Load throws is logged, and default(T) is returned, which is
                // null for classes.
                return Settings.Load<T>(path);
            }
            catch (Exception e)
            {
                Logging.WriteError("XmlSerializer > Deserialize<T>(string path): " + e, true);
            }
            return default(T);
        }
    }
}
