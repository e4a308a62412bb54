/*
 * Fetches a text list over HTTP and turns each line into a DownloadEntry, keeping only those that
 * pass IsValid. Each line holds seven semicolon-separated fields. Name, category and description
 * are Base64-encoded UTF-8 text that is then HTML-decoded, and the other fields are numbers.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace robotManager.Helpful.Forms
{
    public class DownloadList
    {
        public DownloadList(string url = "")
        {
            Downloads = new List<DownloadEntry>();
            if (string.IsNullOrWhiteSpace(url))
                url = "http://downloads.example/api/plugins.txt";

            // Lines are split on '\n' only; any trailing '\r' is removed by the Trim in ParseLine.
            foreach (string line in Others.GetRequest(url).Trim().Split('\n'))
            {
                DownloadEntry entry = new DownloadEntry(line);
                if (entry.IsValid())
                    Downloads.Add(entry);
            }
        }

        public List<DownloadEntry> Downloads { get; set; }
    }

    public class DownloadEntry
    {
        public DownloadEntry(string line = "")
        {
            ParseLine(line);
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Category { get; set; }
        public string Rating { get; set; }
        public int Downloads { get; set; }
        public long Updated { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Resets every field so that a rejected line leaves no earlier values; Rating "-" marks a
        /// missing or out-of-range rating.
        /// </summary>
        public void ToEmpty()
        {
            Id = 0;
            Name = string.Empty;
            Category = string.Empty;
            Rating = "-";
            Downloads = 0;
            Updated = 0;
            Description = string.Empty;
        }

        /// <summary>
        /// Field order: Id, name, category, updated, downloads, rating, description. Malformed
        /// Base64 makes Convert.FromBase64String throw, and the exception reaches the caller.
        /// </summary>
        public bool ParseLine(string line)
        {
            ToEmpty();

            if (string.IsNullOrEmpty(line))
                return false;

            string[] splitted = line.Trim().Split(';');

            // expecting 7 items
            if (splitted.Length != 7)
                return false;

            Id = Others.ParseInt(splitted[0]);
            if (!string.IsNullOrWhiteSpace(splitted[1]))
                Name = WebUtility.HtmlDecode(Encoding.UTF8.GetString(Convert.FromBase64String(splitted[1])));
            if (!string.IsNullOrWhiteSpace(splitted[2]))
                Category = WebUtility.HtmlDecode(Encoding.UTF8.GetString(Convert.FromBase64String(splitted[2])));
            Updated = Others.ParseLong(splitted[3]);
            Downloads = Others.ParseInt(splitted[4]);

            int _rating = Others.ParseInt(splitted[5]);
            // Example: rating 3 gives "3⋆", while 7 or -1 leaves "-".
            if (_rating >= 0 && _rating <= 5)
                Rating = _rating + "⋆";

            if (!string.IsNullOrWhiteSpace(splitted[6]))
                Description = WebUtility.HtmlDecode(Encoding.UTF8.GetString(Convert.FromBase64String(splitted[6])));

            return IsValid();
        }

        public bool IsValid()
        {
            // An entry needs a positive Id and Updated value plus a non-blank name and category;
            // Rating, Downloads and Description are not checked.
            return Id > 0 && !string.IsNullOrWhiteSpace(Name) && !string.IsNullOrWhiteSpace(Category) && Updated > 0;
        }
    }
}
