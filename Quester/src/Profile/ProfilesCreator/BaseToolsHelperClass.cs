/*
 * Fetches quest and creature data over HTTP and pulls fields out of the returned text by taking
 * the substring between known start and end markers. It also offers small helpers that turn
 * display text into identifier-style names. GetRequest does every download, turning any failure
 * into an empty string. GetQuestInfoFromWebBliz and GetNpcNameFromWeb sit on top of it and keep
 * results in two static dictionaries shared by all instances. Quests are cached only once a
 * response has been parsed, while NPC names are cached even when empty. GetObjectivesInfo and
 * GetAllakhazamCreatureInfo build a fresh result on each call, with no caching.
 */
using Quester.Bot;
using robotManager.Helpful;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace Quester.Profile.ProfilesCreator
{
	public class BaseToolsHelperClass
	{
		// Quest datas from web (allakhazam|bliz)
		private static Dictionary<int, QuestFromWeb> _questsFromWeb = new Dictionary<int, QuestFromWeb>();

		// NPC name
		private static Dictionary<int, string> _npcNameCache = new Dictionary<int, string>();

		/// <summary>
		/// Allakhazam quest data
		/// </summary>
		public class QuestFromWeb
		{
			/// <summary>
			/// Filled from the blizzard_id attribute of the response; it stays 0 when that
			/// attribute is missing or does not parse, which makes the lookup report failure.
			/// </summary>
			public int QuestId;
			public string Title;
			public int ReqLevel;

			public QuestFromWeb()
			{
				QuestId = 0;
				Title = string.Empty;
				ReqLevel = 0;
			}
		}
		
		#region Public Methods - String manipulation
		
		public string StringBetween(string chaine, string debut, string fin, bool trim = true)
		{
			return Others.StringBetween(chaine, debut, fin, trim);
		}

		public float ParseFloat(string floatString)
		{
			// The success flag is discarded, so a caller of this overload cannot tell a failed
			// parse from a real value.
			return ParseFloat(floatString, out bool result);
		}

		public float ParseFloat(string floatString, out bool result)
		{
			return Others.ParseFloat(floatString, out result);
		}

		public int ParseInt(string intString)
		{
			// As with ParseFloat, the success flag is dropped and the caller gets whatever
			// Others.ParseInt returns on failure.
			return ParseInt(intString, out bool result);
		}

		public int ParseInt(string intString, out bool result)
		{
			return Others.ParseInt(intString, out result);
		}

		/// <summary>
		/// Get quest informations from web
		/// </summary>
		public bool GetQuestInfoFromWebBliz(int questId, out QuestFromWeb questFromWeb)
		{
			// Search in cache
			if (!_questsFromWeb.TryGetValue(questId, out questFromWeb))
			{
				// A fresh object is created only on a cache miss. The response is rejected when it
				// is blank, when it is the empty-results XML, or when it nowhere contains the id
				// as invariant digits. In those cases this unfilled object goes out through the
				// out parameter, nothing is cached, and the next call downloads again.
				questFromWeb = new QuestFromWeb();

				// url
				var s = GetRequest($"{Iruatotoad.IfeadexoiniuTalogexa()}{questId}", "");

				// We do verifications
				if (string.IsNullOrWhiteSpace(s) || 
				    s.Contains("<?xml version=\"1.0\" ?><root response=\"ok\" results=\"0\" total=\"0\"/>") || 
				    !s.Contains(questId.ToString(CultureInfo.InvariantCulture)))
					return false;

				// Each field is cut out of the XML text by a marker pair; for example, <results
				// blizzard_id="123"> yields "123", so QuestId becomes 123.
				questFromWeb.QuestId = ParseInt(this.StringBetween(s, "<results blizzard_id=\"", "\">"));
				questFromWeb.Title = this.StringBetween(s, "<name>", "</name>");
				questFromWeb.ReqLevel =  ParseInt(this.StringBetween(s, "<level>", "</level>"));
				
				// The entry is added even if parsing went wrong. A mismatched id or an empty title
				// is then cached, and every later call returns the same false result without
				// making a new request.
				_questsFromWeb.Add(questId, questFromWeb);
			}

			// Success requires the parsed id to equal the requested one and a non-blank title;
			// ReqLevel is not checked.
			return questFromWeb.QuestId == questId && !string.IsNullOrWhiteSpace(questFromWeb.Title);
		}
		
		/// <summary>
		/// Get Npc Name via Allakhazam
		/// </summary>
		public string GetNpcNameFromWeb(int npcId)
		{
			// A cache hit may return the empty string stored by an earlier failed lookup, so a
			// failed NPC is never queried again in this process.
			if (_npcNameCache.ContainsKey(npcId))
				return _npcNameCache[npcId];
			
			// npc infos
			var npcInfo = GetAllakhazamCreatureInfo(npcId);

			// Set Name
			if (!string.IsNullOrWhiteSpace(npcInfo.NpcName) && npcInfo.CreatureId == npcId)
				_npcNameCache.Add(npcId, npcInfo.NpcName);
			else
				_npcNameCache.Add(npcId, string.Empty);
			
			// The entry is sure to exist here, since one of the two branches above has just added
			// it.
			return _npcNameCache[npcId];
		}

		/// <summary>
		/// Extract int of string
		/// </summary>
		public int ExtractIntOfString(string text)
		{
			// Only the first run of digits is collected, and a minus sign is ignored. For example,
			// "abc12d34" gives "12" and so 12, while "-5" gives 5. Text with no digits passes an
			// empty string to ParseInt.
			string result = string.Empty;
			bool isNumeric = false;
			foreach (char character in text)
			{
				if (char.IsDigit(character))
				{
					isNumeric = true;
					result += character;
				}
				else
					// check if is numeric, exit if don't want other value in result
					if (isNumeric)
						break;
			}
			return ParseInt(result);
		}
		
		/// <summary>
		/// Data is appended as a query string only when it is not blank, so url U with data
		/// "cid=42" requests U?cid=42. Any exception is swallowed and returns "", including an
		/// invalid url, the 30000 ms (30 s) timeout or an error status from GetResponse. Callers
		/// therefore treat a blank result as failure.
		/// </summary>
		public static string GetRequest(string url, string data)
		{
			HttpWebResponse webResponse = null;
			StreamReader stream = null;
			var result = string.Empty;
			try
			{
				if (!string.IsNullOrWhiteSpace(data))
					url = url + "?" + data;

				var request = (HttpWebRequest) WebRequest.Create(url);
				request.UserAgent = "CYMEVEL";
				request.Timeout = 30000;

				webResponse = (HttpWebResponse) request.GetResponse();
				stream = new StreamReader(webResponse.GetResponseStream(), Encoding.GetEncoding("UTF-8"));
				result = stream.ReadToEnd();
			}
			catch (Exception)
			{
				result = "";
			}
			finally
			{
				// Both are closed whether or not the read succeeded; the null-conditional calls
				// cover failures that happen before either one is assigned.
				webResponse?.Close();
				stream?.Close();
			}
			return result;
		}
		
		/// <summary>
		/// Anything the response lacks keeps its default in the result: empty Name, the default
		/// Type and zero counts. Each section is parsed only when its marker is present in the
		/// response.
		/// </summary>
		internal ObjectivesInfo GetObjectivesInfo(int id)
		{
			var result = new ObjectivesInfo { Id = id };
			var data = GetRequest(Iruatotoad.Akulaoqiewaero(), Iruatotoad.Axoajerotiva() + id);

			if (!string.IsNullOrWhiteSpace(data))
			{
				// Name
				if (data.Contains(Iruatotoad.JiakehoebaolemInaexaiqu()))
				{
					var name = StringBetween(data, Iruatotoad.Bijie(), Iruatotoad.Teduoqeu());
					if (!string.IsNullOrWhiteSpace(name))
						result.Name = name;
				}

				// Objectives
				if (data.Contains(Iruatotoad.Omuridusop()))
				{
					var objectivesText = StringBetween(data, Iruatotoad.Ewumia(), Iruatotoad.HijisojeUjiateok());
					if (!string.IsNullOrWhiteSpace(objectivesText))
					{
						// Piece boundaries are marked with '¤' by a replacement and then split on.
						// Only pieces containing a given marker are kept, and because the loop
						// walks backwards, the kept objectives end up in reverse document order.
						var parts = objectivesText.Replace(Iruatotoad.Asoaja(), Iruatotoad.Vagohuaraede()).Split('¤');
						var objectives = new List<string>();
						for (var i = parts.Length - 1; i >= 0; i--)
							if (parts[i].Contains(Iruatotoad.Iviuhuimuaqava()))
								objectives.Add(parts[i]);
						parts = objectives.ToArray();

						if (parts.Length > 0)
						{
							// Type changes from its default only when at least one objective piece
							// was found.
							result.Type = Iruatotoad.HekenuxipouAlis();
							for (var i = 0; i <= parts.Length - 1; i++)
							{
								if (string.IsNullOrWhiteSpace(parts[0]))
									continue;

								if (parts[i].Contains(Iruatotoad.Ogapiudeifo()))
									result.Objectives = result.Objectives + Iruatotoad.Niaselimi() + StringBetween(parts[i], Iruatotoad.OluvawofiqoipeDiudeudis(), Iruatotoad.Ufuivaum()) + Environment.NewLine;
								if (parts[i].Contains(Iruatotoad.Ubeojeigeos()))
									result.Objectives = result.Objectives + Iruatotoad.Raxoriehi() + StringBetween(parts[i], Iruatotoad.SoegusoixakAdujoulo(), Iruatotoad.UqotousaojAsidowu()) + Iruatotoad.EpitaPeu() + Environment.NewLine;

								// The count is the text between two markers; a piece without the
								// count marker counts as 1. A piece whose count text is blank or
								// not an integer is skipped, leaving its slot at 0, but the text
								// already appended to Objectives for it stays.
								int count;
								if (parts[i].Contains(Iruatotoad.Omefeuxefi()))
								{
									var countText = StringBetween(parts[i], Iruatotoad.Axabodifeh(), Iruatotoad.Oxowitow());
									if (string.IsNullOrWhiteSpace(countText) || !Others.ParseInt(countText, out count))
										continue;
								}
								else
									count = 1;

								// Only indexes 0 to 3 have a count slot, so pieces from index 4 on
								// add text but lose their count. Because the order is reversed,
								// ObjectiveCount1 belongs to the last matching piece in the
								// response.
								if (i == 0)
									result.ObjectiveCount1 = count;
								if (i == 1)
									result.ObjectiveCount2 = count;
								if (i == 2)
									result.ObjectiveCount3 = count;
								if (i == 3)
									result.ObjectiveCount4 = count;
							}
						}
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Requests the page with query cid=&lt;id&gt; and fills in the name, the ids of quests
		/// started and the credit ids. If a section is missing, NpcName stays null and the lists
		/// stay empty; IsNpc and NpcPosition are not set here.
		/// </summary>
		internal NpcInfo GetAllakhazamCreatureInfo(int creatureId)
		{
			var result = new NpcInfo { CreatureId = creatureId };
			var data = GetRequest(Iruatotoad.Avubeubacomao(), "cid=" + creatureId);
			string creatureName;
			string questsStarted;
			string credits;
	    
			if (!string.IsNullOrWhiteSpace(data))
			{
				// NPC name
				if (data.Contains("<!--/ # of content mapped tooltips -->"))
				{
					// The name is the text between the closing tag of the map-menu icon div and
					// the next </div>.
					creatureName = StringBetween(data, "ICMapMenuIcon'></div>", "</div>");
					if (!string.IsNullOrWhiteSpace(creatureName))
						result.NpcName = creatureName;
				}

				// Quests started by NPC ID (allakhazam)
				if (data.Contains("Starts:"))
				{
					questsStarted = StringBetween(data, "Starts:", "</table>");
					if (!string.IsNullOrWhiteSpace(questsStarted))
					{
						// Quest links are separated by replacing each </a><br><a boundary with
						// '¤', and only links marked as starters are kept. The id is the text
						// after href="/?quest= up to the quote, so href="/?quest=123" gives 123.
						// Ids that fail to parse are skipped, and the backward loop stores the
						// rest in reverse page order.
						var questsParts = questsStarted.Replace("</a><br><a", "¤").Split('¤');
						for (var i = questsParts.Length - 1; i >= 0; i--)
							if (questsParts[i].Contains("class=\"qlnk Starter\""))
							{
								var questIdText = StringBetween(questsParts[i], "href=\"/?quest=", "\"");
								if (Others.ParseInt(questIdText, out int questId))
									result.QuestsStartedId.Add(questId);
							}
					}
				}
				
				// Credits Ids (allakhazam)
				if (data.Contains("Credits:"))
				{
					credits = StringBetween(data, "<tr class=r><td class=lb nowrap colspan=3 align=right>Credits:", "</table>");
					if (!string.IsNullOrWhiteSpace(credits))
					{
						// This uses the same split-and-filter scheme as the started quests. Only
						// pieces containing class=qlnk> are used, and the id is cut between two
						// markers.
						var creditsParts = credits.Replace(Iruatotoad.Fabiocuequixe(), Iruatotoad.Ikuedier()).Split('¤');
						for (var i = creditsParts.Length - 1; i >= 0; i--)
							if (creditsParts[i].Contains("class=qlnk>"))
							{
								var creditIdStr = StringBetween(creditsParts[i], Iruatotoad.Becupi(), Iruatotoad.HohiabeumeuvoeEpiovif());
								if (Others.ParseInt(creditIdStr, out int creditId))
									result.CreditIds.Add(creditId);
							}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Delete special char
		/// </summary>
		public string DelSpecialChar(string stringSpecialChar)
		{
			// Keeps only ASCII letters. A character must be at or above 'A', and then either at
			// most 'Z' or within 'a' to 'z'. So "Hello, World 2!" gives "HelloWorld", while
			// digits, spaces, underscores and letters such as é are dropped. A null input throws
			// inside the try and is returned as "".
			try
			{
				var textNoSpecialChars = new List<string>();
				foreach (var character in stringSpecialChar)
                {
                    if (character >= 'A')
					{
                        if (character <= 'Z' || character >= 'a' && character <= 'z')                        
						    textNoSpecialChars.Add(Convert.ToString(character));
					}
                }

				return string.Concat(textNoSpecialChars);
			}		    
			catch (Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// Convert text of quest/others to var () nameString -> NameString , HelloWorld ! -> HelloWorld
		/// </summary>
		/// <param name="privateVar">_ prefix</param>
		public string TextToVarName(string text, bool privateVar = false)
		{
			// Letter case is kept as given, apart from the first letter in the private form, so
			// "hello world" gives "helloworld", not capitalised words. Apostrophes are removed
			// before filtering.
			if (string.IsNullOrWhiteSpace(text))
				return "";

			// "&quot;" is removed first, because its letters would otherwise survive filtering.
			// "Say &quot;Hi&quot;" gives "SayHi", not "SayquotHiquot".
			text = DelSpecialChar(text.Replace("'", "").Replace("&quot;", ""));

	        // Filtering can empty an input that was not blank, for example "123 !", and that case
	        // must return here because the private branch reads text[0].
	        if (string.IsNullOrWhiteSpace(text))
	            return "";
	        
			// Turns "NameString" into "_nameString". The insert-then-remove pair replaces the
			// first character: inserting "n" gives "nNameString", and removing index 1 drops the
			// old "N".
			if (privateVar)
			{
				// set NameString -> nameString
				text = text.Insert(0, text[0].ToString(CultureInfo.InvariantCulture).ToLower());
				// delete oldstring name start of string
				text = text.Remove(1, 1);
				// add _ set -> _nameString
				text = text.Insert(0, "_");
			}
			return text;
		}

		#endregion
		
	    /// <summary>
	    /// Holds the result of one creature lookup; both lists start empty, so the parser can add
	    /// to them without a null check.
	    /// </summary>
	    internal class NpcInfo
	    {
		    public bool IsNpc;
		    public int CreatureId;
		    public string NpcName;
		    public List<int> QuestsStartedId = new List<int>();
		    public List<int> CreditIds = new List<int>();
		    public Vector3 NpcPosition = new Vector3();
	    }

	    /// <summary>
	    /// Counts 1 to 4 follow the slot order that GetObjectivesInfo assigns, and a count of 0
	    /// means that no count was found for that slot.
	    /// </summary>
	    internal class ObjectivesInfo
	    {
		    public int Id;
		    public int ObjectiveCount1;
		    public int ObjectiveCount2;
		    public int ObjectiveCount3;
		    public int ObjectiveCount4;
		    public string Name = "";
		    /// <summary>
		    /// Keeps this default unless GetObjectivesInfo finds at least one objective piece.
		    /// </summary>
		    public string Type = Iruatotoad.Udexe();
		    public string Objectives = "";
	    }
	}
}
