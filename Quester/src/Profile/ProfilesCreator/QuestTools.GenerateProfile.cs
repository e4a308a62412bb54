/*
 * Turns quest text in OutputBox into a quester profile and writes the result back into the same
 * box. GenerateProfile splits the text into blocks of lines and tracks the current NPC per block.
 * It collects NPC entries and quest details, and each quest id is loaded only once. It then builds
 * one NPCQuest per NPC that has quests, fills a text template per quest, and serializes the
 * profile. The other handlers list the player's log quests in the box, select all of its text on
 * Ctrl+A, open two table targets, or open a development tools window.
 */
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
			InitProfile(questerProfile, StringTable.PathSettings.nJ3oP6TQ2a(19728));
			// Both lists are filled during the scan and read afterwards; questInfos also serves as
			// a cache keyed by quest id.
			List<string[]> blocks = new List<string[]>();
			List<QuestWebHelper.NpcInfo> npcEntries = new List<QuestWebHelper.NpcInfo>();
			List<QuestWebHelper.QuestDetails> questInfos = new List<QuestWebHelper.QuestDetails>();
			// Line endings and a marker are normalised first so that separators between blocks
			// collapse into one char, and the text is split on that char.
			foreach (string block in OutputBox.Text.Replace(StringTable.PathSettings.nJ3oP6TQ2a(1036), StringTable.PathSettings.nJ3oP6TQ2a(19756)).Replace(StringTable.PathSettings.nJ3oP6TQ2a(19764), StringTable.PathSettings.nJ3oP6TQ2a(19756)).Replace(Environment.NewLine + StringTable.PathSettings.nJ3oP6TQ2a(19774) + Environment.NewLine, StringTable.PathSettings.nJ3oP6TQ2a(19786)).Split(new char[]
			{
				Convert.ToChar(StringTable.PathSettings.nJ3oP6TQ2a(19786))
			}))
			{
				// Each block is split into lines by swapping line breaks for the same separator
				// char.
				string[] lines = block.Replace(Environment.NewLine, StringTable.PathSettings.nJ3oP6TQ2a(19786)).Split(new char[]
				{
					Convert.ToChar(StringTable.PathSettings.nJ3oP6TQ2a(19786))
				});
				if (lines.Length > 0)
				{
					blocks.Add(lines);
				}
			}
			foreach (string[] blockLines in blocks)
			{
				// Only blocks where at least one line passes MatchesNameFilter are scanned.
				if (!blockLines.Any(MatchesNameFilter))
				{
					continue;
				}
				// The current NPC id resets for each block, so quest lines that come before any
				// NPC line in a block are ignored.
				int currentTalk = 0;
				foreach (string line in blockLines)
				{
					if (line.Contains(StringTable.PathSettings.nJ3oP6TQ2a(19792)) || line.Contains(StringTable.PathSettings.nJ3oP6TQ2a(19806)))
					{
						currentTalk = WebHelper.ParseLeadingNumber(line);
						if (currentTalk > 0)
						{
							bool named = line.Contains(StringTable.PathSettings.nJ3oP6TQ2a(19806));
							// A named line always adds an entry, even for an id already seen; an
							// unnamed line adds one only for a new id.
							if (named || npcEntries.All(n => n.Id != currentTalk))
							{
								string npcName = "";
								if (named)
								{
									string lineName = WebHelper.GetBetween(line, StringTable.PathSettings.nJ3oP6TQ2a(19822), StringTable.PathSettings.nJ3oP6TQ2a(19840));
									if (!string.IsNullOrWhiteSpace(lineName))
									{
										npcName = lineName;
									}
								}
								npcEntries.Add(new QuestWebHelper.NpcInfo
								{
									Id = currentTalk,
									Named = named,
									Name = npcName
								});
							}
						}
					}
					else if (currentTalk > 0 && (line.Contains(StringTable.PathSettings.nJ3oP6TQ2a(19848)) || line.Contains(StringTable.PathSettings.nJ3oP6TQ2a(19866))))
					{
						// For example, after an NPC line for id 123, a start line for quest 45
						// adds 45 to that entry's StartQuestIds and appends a PickUp step.
						int idQuest = WebHelper.ParseLeadingNumber(line);
						if (idQuest > 0)
						{
							// Details are loaded once per id; a repeated id reuses the cached
							// object.
							if (questInfos.All(q => q.Id != idQuest))
							{
								questInfos.Add(WebHelper.LoadQuestDetails(idQuest));
							}
							QuestWebHelper.QuestDetails questInfo = questInfos.FirstOrDefault(q => q.Id == idQuest);
							if (questInfo != null)
							{
								if (line.Contains(StringTable.PathSettings.nJ3oP6TQ2a(19848)))
								{
									// First picks the earliest entry with this id, so a later
									// named entry with the same id keeps empty lists and is
									// skipped when NPCs are built.
									npcEntries.First(n => n.Id == currentTalk).EndQuestIds.Add(idQuest);
									questerProfile.QuestsSorted.Add(new QuestsSorted
									{
										Action = QuestAction.TurnIn,
										NameClass = CleanName(questInfo.Name, false)
									});
								}
								else if (line.Contains(StringTable.PathSettings.nJ3oP6TQ2a(19866)))
								{
									npcEntries.First(n => n.Id == currentTalk).StartQuestIds.Add(idQuest);
									questerProfile.QuestsSorted.Add(new QuestsSorted
									{
										Action = QuestAction.PickUp,
										NameClass = CleanName(questInfo.Name, false)
									});
								}
							}
						}
					}
					// This is a separate check, not an else branch, so any line can also add a
					// Pulse step. It only does so for a quest whose details were already loaded
					// earlier in the scan.
					if (line.Contains(StringTable.PathSettings.nJ3oP6TQ2a(19884)))
					{
						int talkQuestId = WebHelper.ParseLeadingNumber(WebHelper.GetBetween(line, StringTable.PathSettings.nJ3oP6TQ2a(19884), StringTable.PathSettings.nJ3oP6TQ2a(19894)));
						if (talkQuestId > 0)
						{
							QuestWebHelper.QuestDetails talkQuest = questInfos.FirstOrDefault(q => q.Id == talkQuestId);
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
			string questBlocks = "";
			foreach (QuestWebHelper.NpcInfo npcEntry in npcEntries)
			{
				// Entries with no start or end quests produce no NPCQuest.
				if (npcEntry.StartQuestIds.Count <= 0 && npcEntry.EndQuestIds.Count <= 0)
				{
					continue;
				}
				NPCQuest npcquest = new NPCQuest();
				// The position, and the name of an unnamed entry, come from a lookup by id; a
				// named entry keeps the name of its line.
				QuestWebHelper.NpcInfo npcDetails = WebHelper.LoadNpcInfo(npcEntry.Id);
				if (npcEntry.Named)
				{
					npcquest.Name = npcEntry.Name;
				}
				else
				{
					npcquest.Name = npcDetails.Name;
				}
				npcquest.Id = npcEntry.Id;
				// The entry's lists are assigned by reference, not copied.
				npcquest.PickUpQuests = npcEntry.StartQuestIds;
				npcquest.TurnInQuests = npcEntry.EndQuestIds;
				npcquest.Position = npcDetails.Position;
				questerProfile.NpcQuest.Add(npcquest);
			}
			foreach (QuestWebHelper.QuestDetails questDetails in questInfos)
			{
				// Each quest fills a fresh copy of the same template, and the blocks are appended
				// in load order. Missing notes become an empty string.
				questBlocks = string.Concat(questBlocks, StringTable.PathSettings.nJ3oP6TQ2a(17918)
					.Replace(StringTable.PathSettings.nJ3oP6TQ2a(18554), CleanName(questDetails.Name, false))
					.Replace(StringTable.PathSettings.nJ3oP6TQ2a(18580), string.Concat(questDetails.Id))
					.Replace(StringTable.PathSettings.nJ3oP6TQ2a(18602), questDetails.Kind)
					.Replace(StringTable.PathSettings.nJ3oP6TQ2a(18618), string.Concat(StringTable.PathSettings.nJ3oP6TQ2a(5138), questDetails.Name, StringTable.PathSettings.nJ3oP6TQ2a(5138)))
					.Replace(StringTable.PathSettings.nJ3oP6TQ2a(18654), string.Concat(questDetails.ObjectiveCount1))
					.Replace(StringTable.PathSettings.nJ3oP6TQ2a(18670), string.Concat(questDetails.ObjectiveCount2))
					.Replace(StringTable.PathSettings.nJ3oP6TQ2a(18686), string.Concat(questDetails.ObjectiveCount3))
					.Replace(StringTable.PathSettings.nJ3oP6TQ2a(18702), string.Concat(questDetails.ObjectiveCount4))
					.Replace(StringTable.PathSettings.nJ3oP6TQ2a(18718), questDetails.Notes ?? ""));
			}
			// The serializer writes to a file path, so the XML is read back as lines and the file
			// is deleted afterwards.
			XmlSerializer.Serialize(StringTable.PathSettings.nJ3oP6TQ2a(19900), questerProfile);
			string[] profileLines = Others.ReadFileAllLines(StringTable.PathSettings.nJ3oP6TQ2a(19900));
			if (File.Exists(StringTable.PathSettings.nJ3oP6TQ2a(19900)))
			{
				File.Delete(StringTable.PathSettings.nJ3oP6TQ2a(19900));
			}
			// The output is a header, the quest blocks, three line breaks, a second header, then
			// the profile lines.
			OutputBox.Text = string.Concat(StringTable.PathSettings.nJ3oP6TQ2a(19940), Environment.NewLine, questBlocks);
			OutputBox.Text = string.Concat(OutputBox.Text, Environment.NewLine, Environment.NewLine, Environment.NewLine);
			OutputBox.Text = string.Concat(OutputBox.Text, StringTable.PathSettings.nJ3oP6TQ2a(19990), Environment.NewLine);
			foreach (string profileLine in profileLines)
			{
				OutputBox.Text = string.Concat(OutputBox.Text, profileLine, Environment.NewLine);
			}
			// These replacements run over the whole output, headers and quest blocks included.
			OutputBox.Text = OutputBox.Text.Replace(StringTable.PathSettings.nJ3oP6TQ2a(1036), StringTable.PathSettings.nJ3oP6TQ2a(19756)).Replace(StringTable.PathSettings.nJ3oP6TQ2a(19764), StringTable.PathSettings.nJ3oP6TQ2a(19756)).Replace(StringTable.PathSettings.nJ3oP6TQ2a(6692), StringTable.PathSettings.nJ3oP6TQ2a(20012)).Replace(StringTable.PathSettings.nJ3oP6TQ2a(6708), StringTable.PathSettings.nJ3oP6TQ2a(20018));
		}

		/// <summary>
		/// Replaces the box text with one formatted entry per log quest, each followed by a blank
		/// line.
		/// </summary>
		private void ShowLogQuests(object sender, EventArgs e)
		{
			string text = "";
			foreach (Quest.PlayerQuest playerQuest in Quest.GetLogQuestId())
			{
				// Indexes 0 to 3 require every quest to have at least four objective counts.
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
			OutputBox.Text = text;
		}

		private void OnInputKeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+A selects all of OutputBox, whichever control raised the event.
			if (e.Control && e.KeyCode == Keys.A)
			{
				OutputBox.SelectAll();
			}
		}

		private void OpenGuideLink(object sender, EventArgs e)
		{
			// Process.Start hands the string to the shell, which opens it with its default
			// handler.
			Process.Start(StringTable.PathSettings.nJ3oP6TQ2a(20214));
		}

		private void OpenForumLink(object sender, EventArgs e)
		{
			Process.Start(StringTable.PathSettings.nJ3oP6TQ2a(20240));
		}

		private void OpenDevelopmentTools(object sender, EventArgs e)
		{
			// Each click opens a new, non-modal window. It copies TopMost so it can appear above
			// this form when this form is topmost.
			DevelopmentTools developmentTools = new DevelopmentTools
			{
				TopMost = this.TopMost
			};
			developmentTools.Show();
		}
    }
}
