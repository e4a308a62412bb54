using System;
using System.Collections.Generic;
using System.IO;
using robotManager.Helpful;
using robotManager.Helpful.Forms;

namespace authManager
{
    /// <summary>
    /// The packages of the download catalogue (DownloadList) that the program's folder holds.
    /// </summary>
    internal static class UrlProtocol
    {
        /// <summary>
        /// The catalogue links of the packages held as a file named like the package that the
        /// catalogue has updated (Updated, Unix seconds) since the file was written.
        /// </summary>
        internal static List<string> GetNoUpdatedPackages()
        {
            var links = new List<string>();
            foreach (DownloadEntry entry in new DownloadList("").Downloads)
            {
                DateTime updated = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(entry.Updated);
                foreach (string file in Others.GetFilesDirectoryAndSubDirectory(Others.GetCurrentDirectory, entry.Name + ".*"))
                {
                    if (File.GetLastWriteTimeUtc(Path.Combine(Others.GetCurrentDirectory, file)) < updated)
                    {
                        links.Add(string.Format("https://downloads.example/plugin/{0}", entry.Id));
                        break;
                    }
                }
            }
            return links;
        }
    }
}
