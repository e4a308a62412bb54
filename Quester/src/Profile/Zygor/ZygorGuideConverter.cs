/*
 * Builds an EasyQuestProfile from one guide of a guide file, and runs the whole job from its
 * constructor. The constructor shows two messages, asks for a file path, lets the user pick a
 * guide by name, converts it and writes GeneratedProfile to a path chosen in a save dialog. Each
 * failure shows a message and stops. ProcessSelectedGuide makes three passes over the guide's
 * steps, and all of them write into GeneratedProfile: StrategyLines fills the quest-giver NPC
 * list, PopulateEasyQuestList makes kill, interact and gather quests, and PopulateQuestsSortedList
 * writes the ordered pick-up, turn-in and objective steps, making any quest still missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quester.Bot;

namespace Quester.Profile.Zygor
{
    /// <summary>
    /// Zygor WOW leveling guide converter
    /// </summary>
    class ZygorGuideConverter : zProfileZGP
    {
        /// <summary>
        /// Guides parsed from file
        /// </summary>
        public ZygorGuideFile GuideFile { get; private set; }
        /// <summary>
        /// Actually selected guide to convert
        /// </summary>
        public ZygorGuide SelectedGuide { get; private set; }       
        /// <summary>
        /// Generated profile
        /// </summary>
        public EasyQuestProfile GeneratedProfile { get; private set; }
        /// <summary>
        /// Constructor
        /// </summary>
        public ZygorGuideConverter()
        {
            // Created before any prompt so GeneratedProfile is never null, even when the constructor
            // returns early; an early return never saves this empty profile.
            GeneratedProfile = new EasyQuestProfile();
            // Both messages are modal and shown before the file dialog, so the user must close
            // each one before choosing a file.
            MessageBox.Show(Iruatotoad.GeiwunMuriubueg());
            MessageBox.Show(Iruatotoad.Abekao());

            //get the Zygor guide file
            GuideFile = new ZygorGuideFile(robotManager.Helpful.Others.DialogBoxOpenFile(Iruatotoad.Upievad(),
                                                         Iruatotoad.Upepauto()));

            // The guide list stays empty unless the file has been found and read. A file with no
            // guide marker still parses as valid with zero guides, and stops here.
            if (!GuideFile.IsValid || GuideFile.Guides.Count <= 0)
            {
                MessageBox.Show(Iruatotoad.Roirawiego());
                return;
            }

            //let the user select a guide from that file
            ZygorSelectGuideForm f = new ZygorSelectGuideForm(GuideFile.Guides.Select(g => g.Name).ToList());
            f.ShowDialog();

            // FindGuide never returns null. When no valid guide has exactly this name, it
            // returns a placeholder whose IsValid is false.
            SelectedGuide = GuideFile.FindGuide(f.SelectedGuide);
            // The form is disposed only after its SelectedGuide has been read.
            f.Dispose();
            if (!SelectedGuide.IsValid)
            {
                MessageBox.Show(Iruatotoad.UmopoxXoeqiuhi());
                return;
            }

            ProcessSelectedGuide();

            //Save the Easy Quest profile            
            string savePath = robotManager.Helpful.Others.DialogBoxSaveFile(Application.StartupPath + Iruatotoad.HipiwonouUga(),
                                                                            Iruatotoad.OkilaesuoxiNaokoib());

            // A blank path skips the write, and the profile stays only in GeneratedProfile.
            if (!string.IsNullOrWhiteSpace(savePath))
            {
                robotManager.Helpful.XmlSerializer.Serialize(savePath, GeneratedProfile);
            }
        }              
        /// <summary>
        /// Find quests in Generated profile by id
        /// </summary>
        private List<EasyQuest> FindQuestsById(int questId)
        {
            // Collects every quest whose QuestId list holds the id, in profile order. Callers
            // either use the first match's NameClass or scan all matches for an objective.
            List<EasyQuest> list = new List<EasyQuest>();
            foreach (var q in GeneratedProfile.EasyQuests)
            {
                if (q.QuestId.Contains(questId))
                {
                    list.Add(q);
                }
            }
            return list;
        }
        /// <summary>
        /// Find quests in Generated profile by name
        /// </summary>
        private bool QuestNameExists(string questName)
        {
            return FindQuestByName(questName) != null;
        }
        /// <summary>
        /// Find quests in Generated profile by name
        /// </summary>
        private EasyQuest FindQuestByName(string questName)
        {
            // Returns the first quest whose Name equals questName by ==, so case and spacing must
            // match, or null when none does.
            foreach (var q in GeneratedProfile.EasyQuests)
            {
                if (q.Name == questName)
                {
                    return q;
                }
            }
            return null;
        }        
        void ProcessSelectedGuide()
        {
            // ticks is reset before each pass, so each debug line logs only that pass's elapsed
            // milliseconds from Environment.TickCount.
            int ticks = Environment.TickCount;
            //Based on Strategy lines
            robotManager.Helpful.Logging.WriteDebug(Iruatotoad.Fautet());
            // The steps must run in this order. StrategyLines only fills NpcQuest.
            // PopulateEasyQuestList must fill EasyQuests before PopulateQuestsSortedList, which
            // looks quests up by id and only makes the missing ones with TryCreateQuest. Run the other
            // way round, those steps would point at quests without the kill, interact or gather
            // classes.
            StrategyLines();
            robotManager.Helpful.Logging.WriteDebug(Iruatotoad.OfeukojuiHuida() + (Environment.TickCount - ticks) + Iruatotoad.Avuotu());

            ticks = Environment.TickCount;
            //We popultate the EasyQuests list
            robotManager.Helpful.Logging.WriteDebug(Iruatotoad.Lefoceniod());
            PopulateEasyQuestList();
            robotManager.Helpful.Logging.WriteDebug(Iruatotoad.Iriusukour() + (Environment.TickCount - ticks) + Iruatotoad.EjeruigeweavSeav());

            ticks = Environment.TickCount;
            //We popultate the QuestsSorted list
            robotManager.Helpful.Logging.WriteDebug(Iruatotoad.Asakeuxeifeibo());
            PopulateQuestsSortedList();
            robotManager.Helpful.Logging.WriteDebug(Iruatotoad.Biosi() + (Environment.TickCount - ticks) + Iruatotoad.Meaxeixow());

            ticks = Environment.TickCount;
        }

        void StrategyLines()
        {
            // Only steps with a turn-in or accept goal are used here. Each such step gives at most
            // one NPC, and every turnin and accept goal on the step is assigned to that NPC.
            foreach (var line in SelectedGuide.Steps)
            {
                if (line.IsValid)
                {
                    //Line with goals
                    if (line.Goals.Count > 0)
                    {
                        // A step without turn-in or accept goals gives no NPC here, even if it has
                        // a talk goal; PopulateEasyQuestList handles such goals instead.
                        if (line.FindGoal(ZygorGoal.GoalActions.turnin, true).IsValid || line.FindGoal(ZygorGoal.GoalActions.accept, true).IsValid)
                        {
                            //We parse this line
                            //We search for the NPC to target
                            ZygorGoal npcGoal = line.FindGoal(ZygorGoal.GoalActions.talk, true);
                            if (!npcGoal.IsValid)
                            {
                                npcGoal = line.FindGoal(ZygorGoal.GoalActions.clicknpc, true);
                            }
                            if (!npcGoal.IsValid)
                            {
                                npcGoal = line.FindGoal(ZygorGoal.GoalActions.click, true);
                            }
                            if (npcGoal.IsValid)
                            {
                                //We got the NPC to target                                
                                int npcId = GoalTargetId(npcGoal);
                                if (npcId > 0)
                                {
                                    //we feed QuesterHandler using the goto goal
                                    ZygorGoal targetLocation = line.FindGoal(ZygorGoal.GoalActions.goto_, true);
                                    // Without a valid goto goal on the step, the NPC is stored at
                                    // Vector3.Zero, so all such entries for one id merge at that
                                    // point.
                                    robotManager.Helpful.Vector3 position = robotManager.Helpful.Vector3.Zero;
                                    if (targetLocation.IsValid)
                                    {
                                        position = ParsePosition(targetLocation.Argument, true);
                                    }
                                    // only add to questNpc list if not already present
                                    if (!GeneratedProfile.NpcQuest.Any(n => n.Id == npcId && position.DistanceTo(n.Position) < 2f))
                                    {
                                        // The flag passed is true only when the NPC was found
                                        // through a plain click goal. The name comes from
                                        // GetNpcNameFromWeb(npcId).
                                        GeneratedProfile.NpcQuest.Add(new wManager.Wow.Class.NPCQuest(npcId, position, new List<int>(), new List<int>(), npcGoal.GoalAction == ZygorGoal.GoalActions.click, GetNpcNameFromWeb(npcId)));
                                    }
                                    //get the element created above (existant or just added)
                                    var npc = GeneratedProfile.NpcQuest.First(n => n.Id == npcId && position.DistanceTo(n.Position) < 2f);

                                    //we feed QuesterHandler using the accept and turnIn goals
                                    foreach (var goal in line.Goals)
                                    {
                                        // Ids are appended in step order as ParseInt returns them.
                                        // The lists are not searched for ids already present.
                                        if (goal.GoalAction == ZygorGoal.GoalActions.turnin)
                                        {
                                            npc.TurnInQuests.Add(ParseInt(goal.Argument));
                                        }
                                        if (goal.GoalAction == ZygorGoal.GoalActions.accept)
                                        {
                                            npc.PickUpQuests.Add(ParseInt(goal.Argument));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        void PopulateEasyQuestList()
        {
            // Each valid goal of each valid step is matched by action. Actions other than kill,
            // talk, clicknpc, get and click add nothing, and a continue inside the switch moves on
            // to the next goal.
            foreach (var line in SelectedGuide.Steps)
            {
                if (line.IsValid)
                {
                    foreach (var goal in line.Goals)
                    {
                        if (goal.IsValid)
                        {
                            // questLocation starts at Vector3.Zero for each goal. Whichever case
                            // runs then writes it through TryGetGoalPosition.
                            robotManager.Helpful.Vector3 questLocation = robotManager.Helpful.Vector3.Zero;
                            switch (goal.GoalAction)
                            {
                                case ZygorGoal.GoalActions.kill:
                                    EasyQuest q;
                                    // When TryCreateQuest returns false, no quest can be made from this
                                    // goal and the goal is skipped.
                                    if (!TryCreateQuest(goal, out q, true))
                                    {
                                        continue;
                                    }

                                    // The goal's ids become the kill targets of the quest.
                                    List<int> targetIds = GoalIds(goal);

                                    // When a KillAndLoot quest with this name already exists, the
                                    // goal only adds its targets to that quest, which keeps its
                                    // first hotspot. Example: two kill goals for one name, with
                                    // targets 11 and 12, give one quest with targets 11 and 12. A
                                    // same-named quest of another type does not prevent a new
                                    // KillAndLoot quest with that name.
                                    var sameNameQuest = FindQuestByName(q.Name);
                                    if (sameNameQuest != null && sameNameQuest.QuestType == EasyQuestType.KillAndLoot)
                                    {
                                        //same quest name, add more objectives!
                                        (sameNameQuest.QuestClass as KillAndLootEasyQuestClass).EntryTarget.AddRange(targetIds);
                                        continue;
                                    }

                                    // The bool result is not tested; whatever TryGetGoalPosition
                                    // writes to questLocation becomes the hotspot.
                                    TryGetGoalPosition(goal, out questLocation, true);

                                    q.QuestType = EasyQuestType.KillAndLoot;
                                    KillAndLootEasyQuestClass qClass = new KillAndLootEasyQuestClass();
                                    qClass.HotSpots.Add(questLocation);
                                    qClass.EntryTarget.AddRange(targetIds);
                                    q.QuestClass = qClass;
                                    GeneratedProfile.EasyQuests.Add(q);
                                    break;

                                case ZygorGoal.GoalActions.talk:
                                case ZygorGoal.GoalActions.clicknpc:
                                    // Talk and clicknpc goals on a turn-in or accept step are the
                                    // quest giver that StrategyLines handles, so they make no
                                    // interact quest.
                                    if (line.FindGoal(ZygorGoal.GoalActions.turnin, true).IsValid ||
                                        line.FindGoal(ZygorGoal.GoalActions.accept, true).IsValid) break;

                                    EasyQuest interactQuest;
                                    if (!TryCreateQuest(goal, out interactQuest, true))
                                    {
                                        continue;
                                    }

                                    // If a quest of any type with this name is already in the
                                    // profile, this goal is dropped. Only the first goal that
                                    // gives a name makes an interact quest.
                                    if (QuestNameExists(interactQuest.Name))
                                    {
                                        continue;
                                    }

                                    List<int> npcIds = GoalIds(goal);

                                    TryGetGoalPosition(goal, out questLocation, true);

                                    interactQuest.QuestType = EasyQuestType.InteractWithNpc;
                                    InteractWithNpcEasyQuestClass interactClass = new InteractWithNpcEasyQuestClass();
                                    interactClass.HotSpots.Add(questLocation);
                                    interactClass.EntryIdTarget.AddRange(npcIds);
                                    interactQuest.QuestClass = interactClass;
                                    GeneratedProfile.EasyQuests.Add(interactQuest);
                                    break;

                                case ZygorGoal.GoalActions.get:
                                    //Items got from a mob to kill or from an object to click
                                    EasyQuest itemQuest;
                                    // Unlike the kill, talk and click cases, no name check is made
                                    // here, so item quests can share a name with quests already in
                                    // the profile.
                                    if (!TryCreateQuest(goal, out itemQuest, true))
                                    {
                                        continue;
                                    }

                                    TryGetGoalPosition(goal, out questLocation, true);

                                    // Follows ChainedGoal until a valid click or from goal.
                                    // Reaching null, or a goal whose IsValid is false,
                                    // means no source is found.
                                    var goalFrom = goal.ChainedGoal;
                                    while (goalFrom != null && goalFrom.IsValid)
                                    {
                                        if (goalFrom.GoalAction == ZygorGoal.GoalActions.click ||
                                            goalFrom.GoalAction == ZygorGoal.GoalActions.from)
                                        {
                                            break;
                                        }
                                        goalFrom = goalFrom.ChainedGoal;
                                    }

                                    if (goalFrom != null && goalFrom.IsValid)
                                    {
                                        // The ids come from the source goal, not from the get
                                        // goal. They become kill targets for a from goal and
                                        // object ids for a click goal.
                                        List<int> entryIds = GoalIds(goalFrom);

                                        if (goalFrom.GoalAction == ZygorGoal.GoalActions.from)
                                        {
                                            itemQuest.QuestType = EasyQuestType.KillAndLoot;
                                            KillAndLootEasyQuestClass lootClass = new KillAndLootEasyQuestClass();
                                            lootClass.HotSpots.Add(questLocation);
                                            lootClass.EntryTarget.AddRange(entryIds);
                                            itemQuest.QuestClass = lootClass;
                                        }
                                        else if (goalFrom.GoalAction == ZygorGoal.GoalActions.click)
                                        {
                                            itemQuest.QuestType = EasyQuestType.Gatherer;
                                            GathererEasyQuestClass gatherClass = new GathererEasyQuestClass();
                                            gatherClass.HotSpots.Add(questLocation);
                                            gatherClass.EntryIdObjects.AddRange(entryIds);
                                            itemQuest.QuestClass = gatherClass;
                                        }
                                    }

                                    // A quest that still has the default EasyQuestType here is
                                    // dropped. In this case, only the two branches above set the
                                    // type.
                                    if (itemQuest.QuestType == default(EasyQuestType))
                                    {
                                        continue;
                                    }
                                    GeneratedProfile.EasyQuests.Add(itemQuest);
                                    break;

                                case ZygorGoal.GoalActions.click:                                    
                                    //This goal targets ground to click at
                                    if (goal.FindNextGoal(ZygorGoal.GoalActions.get, true).IsValid)
                                    {
                                        // A click followed by a get goal is left to the get case,
                                        // which can use a click as the item's source, so the
                                        // object does not become a second quest.
                                        continue;
                                    }

                                    // Only a valid ParentStep with no accept or turn-in
                                    // goals makes this a gather quest. A click on a quest-giver
                                    // line is the NPC that StrategyLines already used.
                                    if (goal.ParentStep != null && goal.ParentStep.IsValid && !goal.ParentStep.FindGoal(ZygorGoal.GoalActions.turnin, true).IsValid && !goal.ParentStep.FindGoal(ZygorGoal.GoalActions.accept, true).IsValid)
                                    {
                                        EasyQuest gatherQuest;
                                        if (!TryCreateQuest(goal, out gatherQuest, true))
                                        {
                                            continue;
                                        }

                                        // As with interact quests, any quest already holding this
                                        // name makes this goal be dropped.
                                        if (QuestNameExists(gatherQuest.Name))
                                        {
                                            continue;
                                        }

                                        List<int> gatherIds = GoalIds(goal);

                                        TryGetGoalPosition(goal, out questLocation, true);

                                        gatherQuest.QuestType = EasyQuestType.Gatherer;
                                        GathererEasyQuestClass gatherQuestClass = new GathererEasyQuestClass();
                                        gatherQuestClass.HotSpots.Add(questLocation);
                                        gatherQuestClass.EntryIdObjects.AddRange(gatherIds);
                                        gatherQuest.QuestClass = gatherQuestClass;
                                        GeneratedProfile.EasyQuests.Add(gatherQuest);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }

        void PopulateQuestsSortedList()
        {
            // Adds one QuestsSorted entry for each turn-in or accept goal with an id above zero,
            // and one for each goal chained to a q goal whose objective index is above zero, in
            // guide order.
            foreach (var line in SelectedGuide.Steps)
            {
                if (line.IsValid)
                {
                    foreach (var goal in line.Goals)
                    {
                        if (goal.IsValid)
                        {
                            //TurnIn and Accept
                            if (goal.GoalAction == ZygorGoal.GoalActions.turnin ||
                                goal.GoalAction == ZygorGoal.GoalActions.accept)
                            {
                                // An id that is not above zero adds no entry at all.
                                int id = ParseInt(goal.Argument);
                                if (id > 0)
                                {
                                    // A quest made earlier for this id is reused. Only when no
                                    // quest holds the id is one made from this goal.
                                    List<EasyQuest> eqList = FindQuestsById(id);
                                    if (eqList.Count <= 0)
                                    {
                                        //Quest doesn't exist, we create it
                                        EasyQuest q;
                                        if (TryCreateQuest(goal, out q, true))
                                        {
                                            if (QuestNameExists(q.Name))
                                            {
                                                //Two quest same name ! Again !
                                                for (int i = 2; i < 1000; i++)
                                                {
                                                    // Appends the first i from 2 to 999 whose checked
                                                    // name is free: if the name built for 2 exists, 3 is
                                                    // tried next, and so on. If none is free, the name
                                                    // is left unchanged.
                                                    if (!QuestNameExists(q.Name + Iruatotoad.NusisuruacawobHeihino() + i + Iruatotoad.Ucaegoe()))
                                                    {
                                                        q.Name += Iruatotoad.Ilojue() + i + Iruatotoad.Laofuxu(); break;
                                                    }
                                                }
                                            }
                                            GeneratedProfile.EasyQuests.Add(q);
                                        }

                                        //Reload list
                                        eqList = FindQuestsById(id);
                                    }
                                    // The reloaded list can still be empty if TryCreateQuest failed or
                                    // made a quest whose QuestId lacks this id. That case falls
                                    // through to a None step.
                                    if (eqList.Count > 0)
                                    {
                                        //Quest created, we add it
                                        if (goal.GoalAction == ZygorGoal.GoalActions.turnin)
                                        {
                                            // When several quests hold the id, the first one in
                                            // profile order names the step.
                                            GeneratedProfile.QuestsSorted.Add(
                                                new wManager.Wow.Class.QuestsSorted()
                                                {
                                                    Action = wManager.Wow.Class.QuestAction.TurnIn,
                                                    NameClass = eqList[0].NameClass
                                                });
                                        }

                                        if (goal.GoalAction == ZygorGoal.GoalActions.accept)
                                        {
                                            GeneratedProfile.QuestsSorted.Add(
                                                new wManager.Wow.Class.QuestsSorted()
                                                {
                                                    Action = wManager.Wow.Class.QuestAction.PickUp,
                                                    NameClass = eqList[0].NameClass
                                                });
                                        }
                                    }
                                    else
                                    {
                                        //Failed to create it, we add only the name found                                        
                                        GeneratedProfile.QuestsSorted.Add(
                                                new wManager.Wow.Class.QuestsSorted()
                                                {
                                                    Action = wManager.Wow.Class.QuestAction.None,
                                                    NameClass = Iruatotoad.Lateo() + goal.TextSerialized
                                                });
                                    }
                                }
                            }

                            //Kill&Loot
                            else if (goal.FindChainedGoal(ZygorGoal.GoalActions.q).IsValid)
                            {
                                // Any other goal is treated as objective work when a q goal is
                                // chained to it. The quest id and objective index are read from
                                // that q goal.
                                ZygorGoal killGoal = goal.FindChainedGoal(ZygorGoal.GoalActions.q);
                                int questId;
                                int obIndex;
                                // If TryParseObjective returns false, or the objective index is zero or
                                // below, no step is added.
                                if (TryParseObjective(killGoal, out questId, out obIndex))
                                {
                                    if (obIndex > 0)
                                    {
                                        // When no quest holds questId at all, nothing is created,
                                        // and the step falls through to the None entry below.
                                        List<EasyQuest> eqList = FindQuestsById(questId);

                                        //Quest exist, we set the good NameClass
                                        if (eqList.Count > 0)
                                        {
                                            string questNameToAdd = string.Empty;

                                            // Picks the first quest whose ObjectiveCount for this
                                            // index is above zero; an index above 5 never matches.
                                            // Example: quest 500 with ObjectiveCount1 = 8 and
                                            // ObjectiveCount2 = 0 matches index 1 but not index 2,
                                            // so index 2 leads to a new quest.
                                            foreach (var eq in eqList)
                                            {
                                                if (obIndex == 1 && eq.ObjectiveCount1 > 0 || 
                                                    obIndex == 2 && eq.ObjectiveCount2 > 0 || 
                                                    obIndex == 3 && eq.ObjectiveCount3 > 0 || 
                                                    obIndex == 4 && eq.ObjectiveCount4 > 0 || 
                                                    obIndex == 5 && eq.ObjectiveCount5 > 0)                                                
                                                {
                                                    questNameToAdd = eq.NameClass;
                                                }

                                                // Stops at the first match, so later quests with
                                                // this id are not checked.
                                                if (!string.IsNullOrWhiteSpace(questNameToAdd))
                                                {
                                                    break;
                                                }
                                            }

                                            //Quest doesn't exist, we create it
                                            if (string.IsNullOrWhiteSpace(questNameToAdd))
                                            {
                                                EasyQuest q;
                                                // The new quest is made from the goal itself, not
                                                // from its chained q goal, and its name gets the
                                                // same counter handling as in the turn-in case.
                                                if (TryCreateQuest(goal, out q, true))
                                                {
                                                    if (QuestNameExists(q.Name))
                                                    {
                                                        //Two quest same name ! Again !
                                                        for (int i = 2; i < 1000; i++)
                                                        {
                                                            if (!QuestNameExists(q.Name + Iruatotoad.Boneiki() + i + Iruatotoad.LibaotuxuniaEneasui()))
                                                            {
                                                                q.Name += Iruatotoad.LilocuolojeleoHueke() + i + Iruatotoad.NesiubuloOpuirex(); break;
                                                            }
                                                        }
                                                    }
                                                    GeneratedProfile.EasyQuests.Add(q);
                                                    // The new quest's NameClass names the step. If that
                                                    // name is blank, the step falls through to the None
                                                    // entry.
                                                    questNameToAdd = q.NameClass;
                                                }
                                            }

                                            //Quest created, we add it
                                            if (!string.IsNullOrWhiteSpace(questNameToAdd))
                                            {
                                                GeneratedProfile.QuestsSorted.Add(
                                                    new wManager.Wow.Class.QuestsSorted()
                                                    {
                                                        Action = wManager.Wow.Class.QuestAction.Pulse,
                                                        NameClass = questNameToAdd
                                                    });
                                                // continue skips the None entry that follows. That
                                                // entry is reached when no quest holds the id, or
                                                // when no quest for this objective could be found or
                                                // made, and it records the q goal's text rather than
                                                // the goal's.
                                                continue;
                                            }
                                        }

                                        //Failed to create it, we add only the name found                                        
                                        GeneratedProfile.QuestsSorted.Add(
                                                new wManager.Wow.Class.QuestsSorted()
                                                {
                                                    Action = wManager.Wow.Class.QuestAction.None,
                                                    NameClass = Iruatotoad.Joedawejigo() + killGoal.TextSerialized
                                                });

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
