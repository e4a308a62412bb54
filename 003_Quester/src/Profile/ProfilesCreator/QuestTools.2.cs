using robotManager.Helpful;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using wManager;
using wManager.Wow.Class;
using wManager.Wow.Helpers;
using Environment = System.Environment;

namespace Quester.Profile.ProfilesCreator
{
    public partial class QuestTools : Form
    {
		private void GenerateProfile(object sender, EventArgs e)
		{
			QuesterProfile questerProfile = new QuesterProfile();
			DeuoANmNKX42NSFtB6P(questerProfile, StringTable.PathSettings.nJ3oP6TQ2a(19728));
			List<string[]> list = new List<string[]>();
			List<NpcEntry> npcEntries = new List<NpcEntry>();
			List<QuestInfo> questInfos = new List<QuestInfo>();
			// Blocks are split on a single separator character, so the multi-line block separator
			// is first turned into that character. The two earlier replacements normalise the text
			// first.
			foreach (string text in OutputBox.Text.Replace(StringTable.PathSettings.nJ3oP6TQ2a(1036), StringTable.PathSettings.nJ3oP6TQ2a(19756)).Replace(StringTable.PathSettings.nJ3oP6TQ2a(19764), StringTable.PathSettings.nJ3oP6TQ2a(19756)).Replace(Environment.NewLine + StringTable.PathSettings.nJ3oP6TQ2a(19774) + Environment.NewLine, StringTable.PathSettings.nJ3oP6TQ2a(19786)).Split(new char[]
			{
				Convert.ToChar(StringTable.PathSettings.nJ3oP6TQ2a(19786))
			}))
			{
				string[] lines = text.Replace(Environment.NewLine, StringTable.PathSettings.nJ3oP6TQ2a(19786)).Split(new char[]
				{
					Convert.ToChar(StringTable.PathSettings.nJ3oP6TQ2a(19786))
				});
				if (lines.Length > 0)
				{
					list.Add(lines);
				}
			}
			foreach (string[] questinfo in list)
			{
				// Skips a block unless at least one of its lines passes the name filter.
				if (!questinfo.Any(MatchesNameFilter))
				{
					continue;
				}
				// Reset for each block, so quest lines that come before any NPC line in a block
				// are ignored.
				int currentTalk = 0;
				foreach (string text3 in questinfo)
				{
					if (text3.Contains(StringTable.PathSettings.nJ3oP6TQ2a(19792)) || text3.Contains(StringTable.PathSettings.nJ3oP6TQ2a(19806)))
					{
						currentTalk = amDFndoKaj(text3);
						if (currentTalk > 0)
						{
							bool named = text3.Contains(StringTable.PathSettings.nJ3oP6TQ2a(19806));
							// A named line always adds a new entry, even for a repeated id. An
							// unnamed id is added only once.
							if (named || npcEntries.All(n => n.R62FbuDVNh != currentTalk))
							{
								string text4 = "";
								if (named)
								{
									string text5 = qZoFC0HI4F(text3, StringTable.PathSettings.nJ3oP6TQ2a(19822), StringTable.PathSettings.nJ3oP6TQ2a(19840));
									if (!string.IsNullOrWhiteSpace(text5))
									{
										text4 = text5;
									}
								}
								npcEntries.Add(new NpcEntry
								{
									R62FbuDVNh = currentTalk,
									rdoFSi5kxp = named,
									Name = text4
								});
							}
						}
					}
					else if (currentTalk > 0 && (text3.Contains(StringTable.PathSettings.nJ3oP6TQ2a(19848)) || text3.Contains(StringTable.PathSettings.nJ3oP6TQ2a(19866))))
					{
						int idQuest = amDFndoKaj(text3);
						if (idQuest > 0)
						{
							// Quest data is fetched once per id and reused for later lines.
							if (questInfos.All(qa => qa.nrOF8b7seL != idQuest))
							{
								questInfos.Add((QuestInfo)jtwFLomCXBjhghqZds7(idQuest));
							}
							QuestInfo questInfo = questInfos.FirstOrDefault(qj => qj.nrOF8b7seL == idQuest);
							if (questInfo != null)
							{
								// Turn-in is tested first, so a line that matches both markers
								// counts only as a turn-in. QuestsSorted keeps the order of the
								// input lines.
								if (text3.Contains(StringTable.PathSettings.nJ3oP6TQ2a(19848)))
								{
									// First picks the earliest entry with this id, so quests on a
									// repeated named NPC attach to its first entry.
									npcEntries.First(n => n.R62FbuDVNh == currentTalk).aOTFADPOWt.Add(idQuest);
									questerProfile.QuestsSorted.Add(new QuestsSorted
									{
										Action = QuestAction.TurnIn,
										NameClass = CleanName(questInfo.Name, false)
									});
								}
								else if (text3.Contains(StringTable.PathSettings.nJ3oP6TQ2a(19866)))
								{
									npcEntries.First(n => n.R62FbuDVNh == currentTalk).w3TFxBaC3F.Add(idQuest);
									questerProfile.QuestsSorted.Add(new QuestsSorted
									{
										Action = QuestAction.PickUp,
										NameClass = CleanName(questInfo.Name, false)
									});
								}
							}
						}
					}
					// This check is separate from the branch above, so the same line can also add
					// a Pulse step. The step is added only when the quest was already met on an
					// earlier line, because this path never fetches quest data.
					if (text3.Contains(StringTable.PathSettings.nJ3oP6TQ2a(19884)))
					{
						int talkQuestId = amDFndoKaj(qZoFC0HI4F(text3, StringTable.PathSettings.nJ3oP6TQ2a(19884), StringTable.PathSettings.nJ3oP6TQ2a(19894)));
						if (talkQuestId > 0)
						{
							QuestInfo talkQuest = questInfos.FirstOrDefault(qj => qj.nrOF8b7seL == talkQuestId);
							if (talkQuest != null)
							{
								questerProfile.QuestsSorted.Add(new QuestsSorted
								{
									Action = QuestAction.Pulse,
									NameClass = CleanName(talkQuest.Name, false)
								});
							}
						}
					}
				}
			}
			string text2 = "";
			foreach (NpcEntry npcEntry in npcEntries)
			{
				// NPCs without any pick-up or turn-in quest are left out of the profile.
				if (npcEntry.w3TFxBaC3F.Count <= 0 && npcEntry.aOTFADPOWt.Count <= 0)
				{
					continue;
				}
				NPCQuest npcquest = new NPCQuest();
				if (npcEntry.rdoFSi5kxp)
				{
					npcquest.Name = npcEntry.Name;
				}
				else
				{
					// For unnamed entries, the name and position come from a lookup by id.
					NpcEntry npcinfo2 = CWiFRmTy5t(npcEntry.R62FbuDVNh);
					npcquest.Name = npcinfo2.Name;
					npcquest.Id = npcEntry.R62FbuDVNh;
					npcquest.PickUpQuests = npcEntry.w3TFxBaC3F;
					npcquest.TurnInQuests = npcEntry.aOTFADPOWt;
					npcquest.Position = npcinfo2.E0PF1Rr53V;
				}
				questerProfile.NpcQuest.Add(npcquest);
			}
			foreach (QuestInfo questJason3 in questInfos)
			{
				text2 = string.Concat(text2, StringTable.PathSettings.nJ3oP6TQ2a(17918)
					.Replace(StringTable.PathSettings.nJ3oP6TQ2a(18554), CleanName(questJason3.Name, false))
					.Replace(StringTable.PathSettings.nJ3oP6TQ2a(18580), string.Concat(questJason3.nrOF8b7seL))
					.Replace(StringTable.PathSettings.nJ3oP6TQ2a(18602), questJason3.FSvonZZ8Ja)
					.Replace(StringTable.PathSettings.nJ3oP6TQ2a(18618), string.Concat(StringTable.PathSettings.nJ3oP6TQ2a(5138), questJason3.Name, StringTable.PathSettings.nJ3oP6TQ2a(5138)))
					.Replace(StringTable.PathSettings.nJ3oP6TQ2a(18654), string.Concat(questJason3.aQHFz5CAJk))
					.Replace(StringTable.PathSettings.nJ3oP6TQ2a(18670), string.Concat(questJason3.S7ooCgvxcL))
					.Replace(StringTable.PathSettings.nJ3oP6TQ2a(18686), string.Concat(questJason3.TrFoGuV5Y5))
					.Replace(StringTable.PathSettings.nJ3oP6TQ2a(18702), string.Concat(questJason3.a9goRTMoIE))
					.Replace(StringTable.PathSettings.nJ3oP6TQ2a(18718), questJason3.PuNoJC7OAI ?? ""));
			}
			// The profile lines are read back from the same path given to this call, and the file
			// is deleted afterwards.
			WySjCemilRahncka7p4(StringTable.PathSettings.nJ3oP6TQ2a(19900), questerProfile);
			string[] profileLines = Others.ReadFileAllLines(StringTable.PathSettings.nJ3oP6TQ2a(19900));
			if (File.Exists(StringTable.PathSettings.nJ3oP6TQ2a(19900)))
			{
				File.Delete(StringTable.PathSettings.nJ3oP6TQ2a(19900));
			}
			// The output holds a header, one block per quest, three blank lines, a second header,
			// then the profile lines.
			OutputBox.Text = string.Concat(StringTable.PathSettings.nJ3oP6TQ2a(19940), Environment.NewLine, text2);
			OutputBox.Text = string.Concat(OutputBox.Text, Environment.NewLine, Environment.NewLine, Environment.NewLine);
			OutputBox.Text = string.Concat(OutputBox.Text, StringTable.PathSettings.nJ3oP6TQ2a(19990), Environment.NewLine);
			foreach (string profileLine in profileLines)
			{
				OutputBox.Text = string.Concat(OutputBox.Text, profileLine, Environment.NewLine);
			}
			// Applies the same two replacements used on the input, plus two more.
			OutputBox.Text = OutputBox.Text.Replace(StringTable.PathSettings.nJ3oP6TQ2a(1036), StringTable.PathSettings.nJ3oP6TQ2a(19756)).Replace(StringTable.PathSettings.nJ3oP6TQ2a(19764), StringTable.PathSettings.nJ3oP6TQ2a(19756)).Replace(StringTable.PathSettings.nJ3oP6TQ2a(6692), StringTable.PathSettings.nJ3oP6TQ2a(20012)).Replace(StringTable.PathSettings.nJ3oP6TQ2a(6708), StringTable.PathSettings.nJ3oP6TQ2a(20018));
		}

		private void ShowLogQuests(object sender, EventArgs e)
		{
			List<Quest.PlayerQuest> logQuestId = Quest.GetLogQuestId();
			string text = "";
			using (List<Quest.PlayerQuest>.Enumerator enumerator = logQuestId.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Quest.PlayerQuest playerQuest = enumerator.Current;
					text += string.Format(string.Concat(StringTable.PathSettings.nJ3oP6TQ2a(20026), Environment.NewLine, Environment.NewLine), new object[]
					{
						playerQuest.ID,
						playerQuest.ObjectiveRequiredCounts[0],
						playerQuest.ObjectiveRequiredCounts[1],
						playerQuest.ObjectiveRequiredCounts[2],
						playerQuest.ObjectiveRequiredCounts[3],
						playerQuest.Time
					});
				}
			}
			// Replaces the whole output box with the quest log listing.
			OutputBox.Text = text;
		}

		private void OnInputKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.A)
			{
				OutputBox.SelectAll();
			}
		}

		private void OpenGuideLink(object sender, EventArgs e)
		{
			Process.Start(StringTable.PathSettings.nJ3oP6TQ2a(20214));
		}

		private void OpenForumLink(object sender, EventArgs e)
		{
			Process.Start(StringTable.PathSettings.nJ3oP6TQ2a(20240));
		}

		private void OpenDevelopmentTools(object sender, EventArgs e)
		{
			// Copying TopMost stops the tools window from opening behind this form. Show is
			// non-modal, so both windows stay usable.
			DevelopmentTools developmentTools = new DevelopmentTools
			{
				TopMost = this.TopMost
			};
			developmentTools.Show();
		}
    }
}
