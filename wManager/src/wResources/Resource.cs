using System.IO;

namespace wResources
{
    /// <summary>
    /// wManager's embedded files.
    /// </summary>
    internal static class Resource
    {
        /// <summary>
        /// The spell list: gzip of "id;name" lines (spellList.txt.gz).
        /// </summary>
        internal static byte[] spellList_txt
        {
            get
            {
                using (Stream stream = typeof(Resource).Assembly.GetManifestResourceStream("wResources.spellList_txt"))
                using (var bytes = new MemoryStream())
                {
                    stream.CopyTo(bytes);
                    return bytes.ToArray();
                }
            }
        }
    }
}
