/*
 * Converts a profile read from a fixed file under the application's startup folder into two texts
 * shown in OutputBox: quest definition blocks built by FormatQuest, and an XML profile serialized
 * from a QuesterProfile. The file text first goes through four fixed string replacements and is
 * then deserialized into an HBProfile through a scratch file. Quests, vendors, blackspots and
 * quest-order items are walked in that order. Quest-order items become QuestsSorted steps,
 * NPCQuest records and extra quest blocks, with names passed through CleanName and conditions
 * through EditCondition. The typed profile is written to a second scratch file, read back line by
 * line, deleted, and appended to the output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using robotManager.Helpful;
using wManager.Wow.Class;
using wManager.Wow.Enums;
using Quester.Profile.HB;
using StringTable;

namespace Quester.Profile.ProfilesCreator
{
    public partial class QuestTools : Form
    {
        #region Events

        /// <summary>
        /// The conversion runs in one pass. A missing source file leaves OutputBox untouched, and a
        /// null deserialization result replaces its text with a single looked-up message.
        /// </summary>
        private void ConvertHbProfile_Click(object sender, EventArgs e)
        {
            // The path is built by plain concatenation, so any directory separator has to come
            // from the looked-up strings.
            string file = Application.StartupPath + PathSettings.Get(0) + PathSettings.Get(20338);

            // A missing file ends the handler with no message.
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return;

            // The whole file is read as one string, so the replacements below can match text that
            // spans line breaks.
            string content = File.ReadAllText(file);
            // The four replacements run in sequence, each on the result of the one before, so text
            // produced by an earlier replacement can still be matched by a later one.
            content = content.Replace(PathSettings.Get(20376), PathSettings.Get(20390))
                             .Replace(PathSettings.Get(20422), PathSettings.Get(20440))
                             .Replace(PathSettings.Get(20476), PathSettings.Get(20490))
                             .Replace(PathSettings.Get(20522), PathSettings.Get(20542));
            // The rewritten text goes to a scratch file only because Deserialize takes a path.
            // That file is deleted right after it is read, and the one written at the end is
            // deleted the same way.
            File.WriteAllText(PathSettings.Get(20586), content);

            // The scratch path is used on its own, without the startup folder prefix used for the
            // source file.
            HBProfile hbp = XmlSerializer.Deserialize<HBProfile>(PathSettings.Get(20586));
            File.Delete(PathSettings.Get(20586));
            // A null profile stops the conversion before anything is built.
            if (hbp == null)
            {
                OutputBox.Text = PathSettings.Get(20604);
                return;
            }

            // The header holds the profile's name, minimum and maximum level, creator and version,
            // followed by one blank line.
            string questsString = string.Format(PathSettings.Get(20640), hbp.Name, hbp.MinLevel, hbp.MaxLevel, hbp.Creator, hbp.Version) +
                                  Environment.NewLine + Environment.NewLine;

            // Collects the NPCs, blackspots, NPC quest records and ordered steps. It is serialized
            // only after every part of the source profile has been walked.
            QuesterProfile typedProfile = new QuesterProfile();
            // The names and ids of the quests whose blocks are written so far.
            HashSet<string> writtenNames = new HashSet<string>();
            // The quest-order loop below checks writtenIds so that pick-up and turn-in steps don't
            // repeat a block. Ids are recorded only for quests that pass the name check. With
            // quests (id 5, name A) and (id 6, name A), only 5 is recorded, so a later pick-up of
            // quest 6 writes its own block.
            HashSet<int> writtenIds = new HashSet<int>();
            // Quests are handled in profile order, so the first quest with a given name is the one
            // written.
            foreach (Quester.Profile.HB.Quest quest in hbp.Quests)
            {
                // A quest whose name was already written is a duplicate and is skipped.
                if (!writtenNames.Add(quest.Name)) continue;
                writtenIds.Add(quest.Id);
                questsString += FormatQuest(quest, "");
            }

            // A vendor's type is lower-cased and compared with two looked-up strings. A vendor
            // matching neither is dropped.
            foreach (Vendor vendor in hbp.Vendors)
            {
                Npc.NpcType type = Npc.NpcType.None;
                if (vendor.Type.ToLower() == PathSettings.Get(20740))
                    type = Npc.NpcType.Vendor;
                else if (vendor.Type.ToLower() == PathSettings.Get(20752))
                    type = Npc.NpcType.Repair;

                if (type == Npc.NpcType.None) continue;

                // Entry, position and name are copied directly from the vendor, and the continent
                // is left as None.
                typedProfile.Npc.Add(new Npc
                                         {
                                             Entry = vendor.Entry,
                                             PosX = vendor.X,
                                             PosY = vendor.Y,
                                             PosZ = vendor.Z,
                                             Name = vendor.Name,
                                             ContinentId = ContinentId.None
                                         });
            }

            // Each blackspot is copied one for one with its position and radius.
            foreach (Quester.Profile.HB.Blackspot blackspot in hbp.Blackspots)
            {
                typedProfile.Blackspots.Add(
                    new wManager.Wow.Class.Blackspot
                        {
                            PosX = blackspot.X,
                            PosY = blackspot.Y,
                            PosZ = blackspot.Z,
                            Radius = blackspot.Radius
                        });
            }

            // Items come back as plain objects and are tested by exact runtime type with separate
            // ifs, so a subclass of a listed type matches none of the branches.
            foreach (object line in hbp.QuestOrder.GetItems())
            {
                // Null items are skipped before any GetType call.
                if (line == null) continue;

                if (line.GetType() == typeof(ObjectiveQuestOrder))
                {
                    ObjectiveQuestOrder questOrder = (ObjectiveQuestOrder)line;
                    // An objective step becomes a Pulse entry named by the cleaned quest name.
                    typedProfile.QuestsSorted.Add(new QuestsSorted
                                                      {
                                                          Action = QuestAction.Pulse,
                                                          NameClass = CleanName(questOrder.QuestName, false)
                                                      });
                }

                // A turn-in adds a TurnIn step, possibly a quest block, and an entry in an NPC
                // record keyed by the turn-in position.
                if (line.GetType() == typeof(TurnIn))
                {
                    TurnIn turnIn = (TurnIn)line;
                    typedProfile.QuestsSorted.Add(new QuestsSorted
                                                      {
                                                          Action = QuestAction.TurnIn,
                                                          NameClass = CleanName(turnIn.QuestName, false)
                                                      });
                    // A quest that appears only in a turn-in or pick-up step still gets a quest
                    // block, unless a block with its id is already written.
                    if (writtenIds.Add(turnIn.QuestId))
                        questsString += FormatQuest(new Quester.Profile.HB.Quest { Id = turnIn.QuestId, Name = turnIn.QuestName }, "");

                    // A new NPC record is created only when no existing record's Position equals a
                    // Vector3 built from the same coordinates. It takes the turn-in id and name,
                    // two empty lists, and a flag set when the lower-cased giver type equals a
                    // looked-up string.
                    if (
                        typedProfile.NpcQuest.All(
                            n =>
                            n.Position !=
                            new Vector3(turnIn.X, turnIn.Y, turnIn.Z)))
                        typedProfile.NpcQuest.Add(
                            new NPCQuest(turnIn.TurnInId,
                                         new Vector3(turnIn.X, turnIn.Y, turnIn.Z, PathSettings.Get(450)),
                                         new List<int>(),
                                         new List<int>(),
                                         turnIn.GiverType.ToLower() == PathSettings.Get(20822),
                                         turnIn.TurnInName));
                    // First finds the record, whether new or older, and appends the quest id.
                    // Example: turn-ins of quests 101 and 102 at (10, 20, 30) share one record
                    // with TurnInQuests [101, 102], and the first turn-in's id and name are kept.
                    typedProfile.NpcQuest.First(n => n.Position == new Vector3(turnIn.X, turnIn.Y, turnIn.Z))
                        .TurnInQuests.Add(turnIn.QuestId);
                }

                // A pick-up mirrors the turn-in branch, but uses the giver's id and name and fills
                // PickUpQuests.
                if (line.GetType() == typeof(PickUp))
                {
                    PickUp pickUp = (PickUp)line;
                    typedProfile.QuestsSorted.Add(new QuestsSorted
                                                      {
                                                          Action = QuestAction.PickUp,
                                                          NameClass = CleanName(pickUp.QuestName, false)
                                                      });
                    if (writtenIds.Add(pickUp.QuestId))
                        questsString +=
                            FormatQuest(
                                new Quester.Profile.HB.Quest
                                    {
                                        Id = pickUp.QuestId,
                                        Name = pickUp.QuestName
                                    }, "");

                    // A record is shared with turn-ins as well, so a pick-up and a turn-in at the
                    // same coordinates land in one record, named after whichever came first.
                    if (
                        typedProfile.NpcQuest.All(
                            n =>
                            n.Position !=
                            new Vector3(pickUp.X, pickUp.Y,
                                        pickUp.Z)))
                        typedProfile.NpcQuest.Add(
                            new NPCQuest(pickUp.GiverId,
                                         new Vector3(pickUp.X,
                                                     pickUp.Y,
                                                     pickUp.Z,
                                                     PathSettings.Get(450)),
                                         new List<int>(),
                                         new List<int>(),
                                         pickUp.GiverType.ToLower() ==
                                         PathSettings.Get(20822), pickUp.GiverName));

                    // The quest id is appended to the pick-up list of the record found by
                    // position.
                    typedProfile.NpcQuest.First(
                        n =>
                        n.Position ==
                        new Vector3(pickUp.X, pickUp.Y,
                                    pickUp.Z))
                        .PickUpQuests.Add(pickUp.QuestId);
                }

                // Set only for the four conditional item types, so the While, If and ElseIf
                // branches can read its Condition. For every other item it stays null and is not
                // read.
                If ifCondition = null;
                if (line.GetType() == typeof(If) || line.GetType() == typeof(Else) ||
                    line.GetType() == typeof(ElseIf) || line.GetType() == typeof(While))
                    ifCondition = (If)line;

                // A loop start keeps its converted condition as the step name.
                if (line.GetType() == typeof(While))
                {
                    typedProfile.QuestsSorted.Add(new QuestsSorted
                                                      {
                                                          Action = QuestAction.While,
                                                          NameClass = EditCondition(ifCondition.Condition)
                                                      });
                }

                // An If step stores its converted condition. The Else and ElseIf walks below read
                // it back from these entries.
                if (line.GetType() == typeof(If))
                {
                    typedProfile.QuestsSorted.Add(new QuestsSorted
                                                      {
                                                          Action = QuestAction.If,
                                                          NameClass = EditCondition(ifCondition.Condition)
                                                      });
                }
                else if (line.GetType() == typeof(Else))
                {
                    // Walks back to the matching If: the one that the EndIf just before this Else
                    // closes, skipping the If ... EndIf blocks nested in it. Only that If's
                    // condition text is wrapped between two fixed strings, in one new If entry.
                    for (int i = typedProfile.QuestsSorted.Count - 1, depth = 0; i >= 0; i--)
                        if (typedProfile.QuestsSorted[i].Action == QuestAction.EndIf)
                            depth++;
                        else if (typedProfile.QuestsSorted[i].Action == QuestAction.If && --depth == 0)
                        {
                            // Example: with If A, If B, EndIf, EndIf before the Else, the walk
                            // sees EndIf (depth 1), EndIf (2), If B (1) and If A (0), and wraps
                            // A's text. If no If brings depth back to zero, nothing is added for
                            // the Else.
                            typedProfile.QuestsSorted.Add(new QuestsSorted
                                                              {
                                                                  Action = QuestAction.If,
                                                                  NameClass = PathSettings.Get(20846) + typedProfile.QuestsSorted[i].NameClass + PathSettings.Get(16992)
                                                              });
                            // Stopping here keeps at most one entry added per Else.
                            break;
                        }
                }
                else if (line.GetType() == typeof(ElseIf))
                {
                    // This works like Else, but the ElseIf condition, converted as the If and
                    // While conditions are, is appended inside the wrapper after the matching
                    // If's text.
                    for (int i = typedProfile.QuestsSorted.Count - 1, depth = 0; i >= 0; i--)
                        if (typedProfile.QuestsSorted[i].Action == QuestAction.EndIf)
                            depth++;
                        else if (typedProfile.QuestsSorted[i].Action == QuestAction.If && --depth == 0)
                        {
                            // The same depth walk as for Else picks the If. Its stored text, a
                            // looked-up joiner and the ElseIf's own converted condition all go
                            // inside the wrapper.
                            typedProfile.QuestsSorted.Add(new QuestsSorted
                                                              {
                                                                  Action = QuestAction.If,
                                                                  NameClass = PathSettings.Get(20846) + typedProfile.QuestsSorted[i].NameClass +
                                                                              PathSettings.Get(20854) + EditCondition(ifCondition.Condition) + PathSettings.Get(16992)
                                                              });
                            // At most one entry is added per ElseIf. If the walk finds no match,
                            // none is added.
                            break;
                        }
                }

                // Closing markers carry empty names. EndIf entries are what the Else and ElseIf
                // walks count as depth.
                if (line.GetType() == typeof(EndWhile))
                {
                    typedProfile.QuestsSorted.Add(new QuestsSorted
                                                      {
                                                          Action = QuestAction.EndWhile,
                                                          NameClass = ""
                                                      });
                }

                if (line.GetType() == typeof(EndIf))
                {
                    typedProfile.QuestsSorted.Add(new QuestsSorted
                                                      {
                                                          Action = QuestAction.EndIf,
                                                          NameClass = ""
                                                      });
                }

                // Every item type other than CustomBehavior is finished at this point.
                if (line.GetType() != typeof(CustomBehavior)) continue;

                CustomBehavior customBehavior = (CustomBehavior)line;
                // The lower-cased file name is compared with each looked-up name in turn, and the
                // first equal one decides the step.
                string behavior = customBehavior.File.ToLower();

                if (behavior == PathSettings.Get(20870))
                {
                    // Coordinates are cast to int, which truncates toward zero: 12.7 becomes 12
                    // and -3.9 becomes -3. The same looked-up separator goes between the three
                    // values.
                    string codeGoTo = string.Concat(PathSettings.Get(20884), (int)customBehavior.X, PathSettings.Get(5088),
                                                    (int)customBehavior.Y, PathSettings.Get(5088), (int)customBehavior.Z,
                                                    PathSettings.Get(5738));
                    typedProfile.QuestsSorted.Add(new QuestsSorted
                                                      {
                                                          Action = QuestAction.RunCode,
                                                          NameClass = codeGoTo
                                                      });
                }
                else if (behavior == PathSettings.Get(20994))
                {
                    // This behavior maps to a fixed code text and reads no fields of the item.
                    typedProfile.QuestsSorted.Add(new QuestsSorted
                                                      {
                                                          Action = QuestAction.RunCode,
                                                          NameClass = PathSettings.Get(21026)
                                                      });
                }
                else if (behavior == PathSettings.Get(21128))
                {
                    // Stays -1 when the gossip text is empty or is not a plain integer. "2" gives
                    // 2, while "1,3" fails to parse and gives -1.
                    int gossipOption;
                    if (string.IsNullOrEmpty(customBehavior.GossipOptions) ||
                        !int.TryParse(customBehavior.GossipOptions, out gossipOption))
                        gossipOption = -1;

                    // The code text holds the truncated coordinates, then the mob id and the
                    // gossip option, each between looked-up pieces.
                    string codeInteract = string.Concat(PathSettings.Get(21156), (int)customBehavior.X, PathSettings.Get(5088),
                                                        (int)customBehavior.Y, PathSettings.Get(5088), (int)customBehavior.Z,
                                                        PathSettings.Get(21308), customBehavior.MobId, PathSettings.Get(5088),
                                                        gossipOption, PathSettings.Get(5658));
                    typedProfile.QuestsSorted.Add(new QuestsSorted
                                                      {
                                                          Action = QuestAction.RunCode,
                                                          NameClass = codeInteract
                                                      });
                }
                else if (behavior == PathSettings.Get(21318))
                {
                    // The behavior's text becomes a log step unchanged.
                    typedProfile.QuestsSorted.Add(new QuestsSorted
                                                      {
                                                          Action = QuestAction.WriteLog,
                                                          NameClass = customBehavior.Text
                                                      });
                }
                else if (behavior == PathSettings.Get(21336))
                {
                    // The macro text is placed between two looked-up pieces. The closing piece is
                    // the same one used for Lua code below.
                    string codeMacro = string.Concat(PathSettings.Get(21356), customBehavior.Macro, PathSettings.Get(21438));
                    typedProfile.QuestsSorted.Add(new QuestsSorted
                                                      {
                                                          Action = QuestAction.RunCode,
                                                          NameClass = codeMacro
                                                      });
                }
                else if (behavior == PathSettings.Get(21448))
                {
                    // WaitTime is concatenated as it stands, with no parsing or unit change.
                    string codeWait = PathSettings.Get(21470) + customBehavior.WaitTime + PathSettings.Get(5658);
                    typedProfile.QuestsSorted.Add(new QuestsSorted
                                                      {
                                                          Action = QuestAction.RunCode,
                                                          NameClass = codeWait
                                                      });
                }
                else if (behavior == PathSettings.Get(21500))
                {
                    // Built like the first coordinate step, but with its own opening piece and
                    // closing piece.
                    string codeMove = string.Concat(PathSettings.Get(21514), (int)customBehavior.X, PathSettings.Get(5088),
                                                    (int)customBehavior.Y, PathSettings.Get(5088), (int)customBehavior.Z,
                                                    PathSettings.Get(5658));
                    typedProfile.QuestsSorted.Add(new QuestsSorted
                                                      {
                                                          Action = QuestAction.RunCode,
                                                          NameClass = codeMove
                                                      });
                }
                else if (behavior == PathSettings.Get(21606))
                {
                    // The behavior's text becomes a message box step unchanged.
                    typedProfile.QuestsSorted.Add(new QuestsSorted
                                                      {
                                                          Action = QuestAction.MessageBox,
                                                          NameClass = customBehavior.Text
                                                      });
                }
                else if (behavior == PathSettings.Get(21630))
                {
                    // The Lua text is wrapped the same way as the macro text, with a different
                    // opening piece.
                    string codeLua = string.Concat(PathSettings.Get(21656), customBehavior.Lua, PathSettings.Get(21438));
                    typedProfile.QuestsSorted.Add(new QuestsSorted
                                                      {
                                                          Action = QuestAction.RunCode,
                                                          NameClass = codeLua
                                                      });
                }
                else
                {
                    // An unrecognized behavior is kept as a None step: a looked-up prefix followed
                    // by the file name in its original case, so it stays visible in the output.
                    typedProfile.QuestsSorted.Add(new QuestsSorted
                                                      {
                                                          Action = QuestAction.None,
                                                          NameClass = PathSettings.Get(21736) + customBehavior.File
                                                      });
                }
            }

            // Serializing to a scratch path is how the XML text is produced. It is read back as
            // lines and then removed.
            XmlSerializer.Serialize(PathSettings.Get(19900), typedProfile);
            string[] profileLines = Others.ReadFileAllLines(PathSettings.Get(19900));
            // The file is deleted only when it exists, after its lines have been read.
            if (File.Exists(PathSettings.Get(19900)))
                File.Delete(PathSettings.Get(19900));

            // This assignment replaces any earlier OutputBox text with two looked-up headers and
            // the accumulated quest blocks.
            OutputBox.Text = string.Concat(PathSettings.Get(19940), Environment.NewLine, PathSettings.Get(21774),
                                           Environment.NewLine, questsString);
            // Three line breaks separate the quest blocks from the profile section.
            OutputBox.Text += Environment.NewLine + Environment.NewLine + Environment.NewLine;
            OutputBox.Text += PathSettings.Get(19990) + Environment.NewLine;

            string profileText = "";
            // Each line gets Environment.NewLine appended, so the profile text ends with a line
            // break.
            foreach (string profileLine in profileLines)
                profileText += profileLine + Environment.NewLine;
            OutputBox.Text += profileText;

            // Both replacements run over the whole output, quest blocks included, and map two
            // different search strings to the same replacement.
            OutputBox.Text =
                OutputBox.Text.Replace(PathSettings.Get(1036), PathSettings.Get(19756))
                              .Replace(PathSettings.Get(19764), PathSettings.Get(19756));
        }

        #endregion
    }
}
