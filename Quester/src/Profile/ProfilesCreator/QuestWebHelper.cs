/*
 * Fetches web pages over HTTP and scrapes quest and NPC data out of them by cutting text between
 * marker strings. Helpers turn the scraped text into numbers and identifiers. GetWebContent
 * downloads a page as one string, GetBetween cuts fields out of it, and ParseInt and ParseFloat
 * convert those fields, returning 0 on failure. GetQuest and GetNpcName keep results in static
 * dictionaries shared by every instance, so a stored id is not fetched again. LoadQuestDetails and
 * LoadNpcInfo download afresh on every call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using Quester.Bot;
using robotManager.Helpful;

namespace Quester.Profile.ProfilesCreator
{
  internal class QuestWebHelper
  {
    /// <summary>
    /// Keyed by the requested quest id. It holds only entries whose page passed the checks in
    /// GetQuest, including entries whose parsed id later fails the match.
    /// </summary>
    private static Dictionary<int, QuestFromWeb> _questCache = new Dictionary<int, QuestFromWeb>();
    /// <summary>
    /// Keyed by NPC id. It stores string.Empty for NPCs whose lookup failed, so a failed id is not
    /// fetched again.
    /// </summary>
    private static Dictionary<int, string> _npcNameCache = new Dictionary<int, string>();

    /// <summary>
    /// Returns the text after the first occurrence of start, up to the next occurrence of end,
    /// using ordinal matching. Example: for source "a[b]c", start "[" and end "]", from = 1 + 1 = 2
    /// and to = 3, so the result is "b". If end is missing after start, to = -1 and the length
    /// check returns "". Any exception also yields "", so callers never get null.
    /// </summary>
    public string GetBetween(string source, string start, string end, bool trim = true)
    {
        try
        {
            if (string.IsNullOrEmpty(source))
                return "";

            // An empty start means take from the beginning. An empty end means take to the end of
            // source. A start that is not found gives "".
            int from;
            if (string.IsNullOrEmpty(start))
                from = 0;
            else
            {
                from = source.IndexOf(start, System.StringComparison.Ordinal);
                if (from < 0)
                    return "";
                from += start.Length;
            }

            int to;
            if (string.IsNullOrEmpty(end))
                to = source.Length;
            else
                to = source.IndexOf(end, from, System.StringComparison.Ordinal);

            // This also rejects an empty match, where end directly follows start.
            if ((to - from) <= 0)
                return "";

            string value = source.Substring(from, (to - from));

            if (trim)
                value = value.Trim();

            return value;
        }
        catch (Exception)
        {
            return "";
        }
    }

    public float ParseFloat(string text)
    {
        bool success;
        return ParseFloat(text, out success);
    }

    /// <summary>
    /// Returns 0 with success false for null, blank or unparsable text, so only success tells a
    /// real 0 apart from a failure.
    /// </summary>
    public float ParseFloat(string text, out bool success)
    {
        success = false;
        float result = 0f;
        if (string.IsNullOrWhiteSpace(text))
            return result;

        // Swaps the invariant decimal separator for the current culture's, so "1.5" parses as 1.5
        // under a culture whose separator is a comma. NumberStyles.Any also allows group
        // separators, signs and currency symbols.
        string cleaned = text.Trim().Replace(CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        if (float.TryParse(cleaned, NumberStyles.Any, CultureInfo.CurrentCulture, out result))
        {
            success = true;
            return result;
        }

        return 0f;
    }

    public int ParseInt(string text)
    {
        bool success;
        return ParseInt(text, out success);
    }

    public int ParseInt(string text, out bool success)
    {
        success = false;
        int result = 0;
        if (string.IsNullOrWhiteSpace(text))
            return result;

        // Spaces are removed first, so "1 200" parses as 1200. The separator swap matches
        // ParseFloat.
        string cleaned = text.Trim().Replace(" ", "").Replace(CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        if (int.TryParse(cleaned, NumberStyles.Any, CultureInfo.CurrentCulture, out result))
        {
            success = true;
            return result;
        }

        return 0;
    }

    /// <summary>
    /// Returns true only when the quest has the requested id and a non-blank title. On a cache miss
    /// it downloads the page for the id. A blank page, a page containing the table marker, or a
    /// page lacking the id's digits returns false with an empty quest and caches nothing, so the
    /// next call fetches again.
    /// </summary>
    public bool GetQuest(int questId, out QuestFromWeb quest)
    {
        if (!_questCache.TryGetValue(questId, out quest))
        {
            quest = new QuestFromWeb();
            string page = GetWebContent(BotTextTable.GetText233() + questId, "");
            if (string.IsNullOrWhiteSpace(page) || page.Contains(BotTextTable.GetText234()) || !page.Contains(questId.ToString(CultureInfo.InvariantCulture)))
                return false;
            quest.QuestId = ParseInt(GetBetween(page, BotTextTable.GetText235(), BotTextTable.GetText236()));
            quest.Title = GetBetween(page, BotTextTable.GetText237(), BotTextTable.GetText238());
            quest.ReqLevel = ParseInt(this.GetBetween(page, BotTextTable.GetText239(), BotTextTable.GetText240()));
            // The entry is stored even if the parsed id or title came out wrong. Such an entry
            // keeps returning false without a new download.
            _questCache.Add(questId, quest);
        }

        return quest.QuestId == questId && !string.IsNullOrWhiteSpace(quest.Title);
    }

    /// <summary>
    /// Plain holder for the fields GetQuest parses. The constructor sets blank defaults, so a
    /// failed lookup still yields a usable object.
    /// </summary>
    public class QuestFromWeb
    {
        public int QuestId;
        public string Title;
        public int ReqLevel;

        public QuestFromWeb()
        {
            this.QuestId = 0;
            this.Title = string.Empty;
            this.ReqLevel = 0;
        }
    }

    /// <summary>
    /// Returns the cached name, or loads it through LoadNpcInfo. A blank name or a mismatched id
    /// caches string.Empty, so callers get "" rather than null, and that id is never retried.
    /// </summary>
    public string GetNpcName(int npcId)
    {
        if (_npcNameCache.ContainsKey(npcId))
            return _npcNameCache[npcId];

        NpcInfo npc = this.LoadNpcInfo(npcId);
        if (!string.IsNullOrWhiteSpace(npc.Name) && npc.Id == npcId)
            _npcNameCache.Add(npcId, npc.Name);
        else
            _npcNameCache.Add(npcId, string.Empty);

        return _npcNameCache[npcId];
    }

    /// <summary>
    /// Filled by LoadNpcInfo, which sets Id, Name and the two quest id lists. Name stays null when
    /// the page yields no name.
    /// </summary>
    internal class NpcInfo
    {
        public bool Named;
        public int Id;
        public string Name;
        public List<int> StartQuestIds = new List<int>();
        public List<int> EndQuestIds = new List<int>();
        public Vector3 Position = new Vector3();
    }

    /// <summary>
    /// Downloads a page for the quest id and fills a QuestDetails from it, reading each section
    /// only if its marker appears. A blank or failed download returns details holding just Id and
    /// the field defaults.
    /// </summary>
    internal QuestDetails LoadQuestDetails(int questId)
    {
        QuestDetails details = new QuestDetails{ Id = questId};
        string page = GetWebContent(BotTextTable.GetText244(), BotTextTable.GetText245() + questId);
        if (!string.IsNullOrWhiteSpace(page))
        {
            if (page.Contains(BotTextTable.GetText246()))
            {
                string name = GetBetween(page, BotTextTable.GetText247(), BotTextTable.GetText248());
                if (!string.IsNullOrWhiteSpace(name))
                    details.Name = name;
            }
            if (page.Contains(BotTextTable.GetText249()))
            {
                string block = GetBetween(page, BotTextTable.GetText250(), BotTextTable.GetText251());
                if (!string.IsNullOrWhiteSpace(block))
                {
                    // Splits the block at '¤' after one table string is replaced by another. Only
                    // parts holding a further marker are kept.
                    string[] parts = block.Replace(BotTextTable.GetText252(), BotTextTable.GetText253()).Split('¤');
                    List<string> matching = new List<string>();
                    // This walks backwards, so matching holds the parts in reverse page order.
                    // ObjectiveCount1 therefore comes from the last matching part on the page.
                    for (int a = parts.Length - 1; a >= 0; a--)
                    {
                        if (parts[a].Contains(BotTextTable.GetText254()))
                            matching.Add(parts[a]);
                    }
                    parts = matching.ToArray();
                    if (parts.Length > 0)
                    {
                        // Kind changes from its default only when at least one matching part
                        // exists.
                        details.Kind = BotTextTable.GetText255();
                        for (int b = 0; b <= parts.Length - 1; b++)
                        {
                            if (!string.IsNullOrWhiteSpace(parts[0]))
                            {
                                if (parts[b].Contains(BotTextTable.GetText256()))
                                {
                                    details.Notes += BotTextTable.GetText257() + GetBetween(parts[b], BotTextTable.GetText258(), BotTextTable.GetText259()) + Environment.NewLine;
                                }
                                if (parts[b].Contains(BotTextTable.GetText260()))
                                {
                                    details.Notes += BotTextTable.GetText261() + GetBetween(parts[b], BotTextTable.GetText262(), BotTextTable.GetText263()) + BotTextTable.GetText264() + Environment.NewLine;
                                }
                                // The first four parts set ObjectiveCount1 to ObjectiveCount4 by
                                // position, and later parts add notes only. A part with the count
                                // marker takes the parsed number; if that number fails to parse,
                                // its count stays 0. A part without the marker counts as 1.
                                // Example: three matching parts, the second lacking the marker,
                                // give counts of parsed, 1 and parsed, and ObjectiveCount4 stays
                                // 0.
                                if (parts[b].Contains(BotTextTable.GetText265()))
                                {
                                    string countText = GetBetween(parts[b], BotTextTable.GetText266(), BotTextTable.GetText267());
                                    int count;
                                    if (!string.IsNullOrWhiteSpace(countText) && int.TryParse(countText, out count))
                                    {
                                        if (b == 0)
                                            details.ObjectiveCount1 = count;
                                        if (b == 1)
                                            details.ObjectiveCount2 = count;
                                        if (b == 2)
                                            details.ObjectiveCount3 = count;
                                        if (b == 3)
                                            details.ObjectiveCount4 = count;
                                    }
                                }
                                else
                                {
                                    if (b == 0)
                                        details.ObjectiveCount1 = 1;
                                    if (b == 1)
                                        details.ObjectiveCount2 = 1;
                                    if (b == 2)
                                        details.ObjectiveCount3 = 1;
                                    if (b == 3)
                                        details.ObjectiveCount4 = 1;
                                }
                            }
                        }
                    }
                }
            }
        }
        return details;
    }

    /// <summary>
    /// Result of LoadQuestDetails. Object counts default to 0, Kind to a table string and Notes to
    /// "" until a page fills them. Notes gains one line per note found.
    /// </summary>
    internal class QuestDetails
    {
        public int Id;
        public string Name = "";
        public int ObjectiveCount1;
        public int ObjectiveCount2;
        public int ObjectiveCount3;
        public int ObjectiveCount4;
        public string Kind = BotTextTable.GetText232();
        public string Notes = "";
    }

    /// <summary>
    /// Downloads the NPC page and reads its name plus two blocks of quest ids, each split at '¤' in
    /// the same way as LoadQuestDetails. Parts are walked from last to first, so StartQuestIds and
    /// EndQuestIds hold ids in reverse page order. Parts whose id text does not parse as an int are
    /// skipped, and duplicates are kept.
    /// </summary>
    internal NpcInfo LoadNpcInfo(int npcId)
    {
        NpcInfo npc = new NpcInfo {Id = npcId};
        string page = GetWebContent(BotTextTable.GetText268(), BotTextTable.GetText269() + npcId);

        if (!string.IsNullOrWhiteSpace(page))
        {
            if (page.Contains(BotTextTable.GetText270()))
            {
                string name = this.GetBetween(page, BotTextTable.GetText271(), BotTextTable.GetText272());
                if (!string.IsNullOrWhiteSpace(name))
                    npc.Name = name;
            }
            if (page.Contains(BotTextTable.GetText273()))
            {
                string block = this.GetBetween(page, BotTextTable.GetText274(), BotTextTable.GetText275());
                if (!string.IsNullOrWhiteSpace(block))
                {
                    string[] parts = block.Replace(BotTextTable.GetText276(), BotTextTable.GetText277()).Split('¤');
                    for (int a = parts.Length - 1; a >= 0; a--)
                    {
                        if (parts[a].Contains(BotTextTable.GetText278()))
                        {
                            int id;
                            string idText = this.GetBetween(parts[a], BotTextTable.GetText279(), BotTextTable.GetText280());
                            if (int.TryParse(idText, out id))
                                npc.StartQuestIds.Add(id);
                        }
                    }
                }
            }
            if (page.Contains(BotTextTable.GetText281()))
            {
                string block = this.GetBetween(page, BotTextTable.GetText282(), BotTextTable.GetText283());
                if (!string.IsNullOrWhiteSpace(block))
                {
                    string[] parts = block.Replace(BotTextTable.GetText284(), BotTextTable.GetText285()).Split('¤');
                    for (int a = parts.Length - 1; a >= 0; a--)
                    {
                        if (parts[a].Contains(BotTextTable.GetText286()))
                        {
                            int id;
                            string idText = this.GetBetween(parts[a], BotTextTable.GetText287(), BotTextTable.GetText288());
                            if (int.TryParse(idText, out id))
                                npc.EndQuestIds.Add(id);
                        }
                    }
                }
            }
        }
        return npc;
    }

    /// <summary>
    /// Keeps only ASCII A to Z and a to z, so "Kill 10 Boars!" becomes "KillBoars" and accented
    /// letters are dropped. Null text throws in the foreach, which is caught and gives "".
    /// </summary>
    public string KeepLetters(string text)
    {
        try
        {
            List<string> letters = new List<string>();
            foreach (char c in text)
            {
                if (((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z')))
                {
                    letters.Add(Convert.ToString(c));
                }
            }

            return string.Concat(letters);
        }
        catch (Exception)
        {
            return "";
        }
    }

    /// <summary>
    /// Strips two table strings, then every character that is not an ASCII letter, to form a name.
    /// Returns "" when nothing is left.
    /// </summary>
    public string ToIdentifier(string text, bool lowerFirst = false)
    {
        if (string.IsNullOrWhiteSpace(text))
            return "";
        text = KeepLetters(text.Replace(BotTextTable.Avebodo(), "").Replace(BotTextTable.Asosineuheseoc(), ""));
        if (string.IsNullOrWhiteSpace(text))
            return "";
        if (lowerFirst)
        {
            // Lowers the first letter by inserting its lower-case form and deleting the original:
            // "Boar" becomes "bBoar", then "boar". A table prefix is then put in front.
            text = text.Insert(0, text[0].ToString(CultureInfo.InvariantCulture).ToLower());
            text = text.Remove(1, 1);
            text = text.Insert(0, BotTextTable.JaupapeadovuMegiu());
        }
        return text;
    }

    /// <summary>
    /// Collects the first run of digits and stops at the next non-digit, so "abc12de34" gives 12.
    /// Text with no digits gives "", which ParseInt turns into 0.
    /// </summary>
    public int ParseLeadingNumber(string text)
    {
        string digits = string.Empty;
        bool started = false;
        foreach (char c in text)
        {
            if (char.IsDigit(c))
            {
                started = true;
                digits += c;
            }
            else if (started)
                break;
        }

        return ParseInt(digits);
    }

    /// <summary>
    /// Sends a GET with a table-supplied user agent and a 30,000 ms (30 second) timeout, and
    /// decodes the body with a table-named encoding. The query, when not blank, is appended after a
    /// table separator. Any failure, including HTTP error statuses that GetResponse throws as
    /// WebException, returns "" instead of throwing.
    /// </summary>
    public static string GetWebContent(string url, string query)
    {
        HttpWebResponse response = null;
        StreamReader reader = null;
        string content;
        try
        {
            if (!string.IsNullOrWhiteSpace(query))
                url = url + BotTextTable.GetText241() + query;
            HttpWebRequest request = (HttpWebRequest) WebRequest.Create(url);
            request.UserAgent = BotTextTable.GetText242();
            request.Timeout = 30000;
            response = (HttpWebResponse) request.GetResponse();
            reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(BotTextTable.GetText243()));
            content = reader.ReadToEnd();
        }
        catch (Exception)
        {
            content = "";
        }
        finally
        {
            // Both are closed in finally, so the response is released on success and failure
            // alike.
            if (response != null)
                response.Close();
            if (reader != null)
                reader.Close();
        }

        return content;
    }
  }
}
