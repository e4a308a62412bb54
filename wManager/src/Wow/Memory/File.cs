using System;
using System.IO;
using robotManager.Helpful;

namespace wManager.Wow.Memory
{
    /// <summary>
    /// Files embedded in wManager.
    /// </summary>
    public static class File
    {
        /// <summary>
        /// The text of the embedded file of that name; empty when there is none.
        /// </summary>
        public static string LoadInternalFileInString(string fileName)
        {
            try
            {
                using (Stream stream = typeof(File).Assembly.GetManifestResourceStream(fileName))
                {
                    if (stream != null)
                        using (var reader = new StreamReader(stream))
                            return reader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                Logging.WriteError("File > LoadInternalFileInString(string fileName): " + e, true);
            }
            return string.Empty;
        }
    }
}
