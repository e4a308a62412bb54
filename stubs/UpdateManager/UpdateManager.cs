// Stand-in for the maker's updater library: the address names a list of the latest version's
// files, one "MD5 relative\path" line each, and the files beside the program are checked against it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;

namespace UpdateManager
{
    public class UpdateManager
    {
        private readonly string _url;

        public UpdateManager(string url)
        {
            _url = url;
        }

        /// <summary>
        /// The files of the list that are missing beside the program or differ from it; throws
        /// when the list cannot be read.
        /// </summary>
        public List<string> FilesAtUpdate()
        {
            var files = new List<string>();
            string list;
            using (var client = new WebClient())
                list = client.DownloadString(_url);
            foreach (string line in list.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = line.Trim().Split(new[] { ' ' }, 2);
                if (parts.Length != 2)
                    continue;
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, parts[1].Trim());
                if (!File.Exists(path) || Md5(path) != parts[0].ToLowerInvariant())
                    files.Add(parts[1].Trim());
            }
            return files;
        }

        private static string Md5(string path)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(path))
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
        }
    }
}
