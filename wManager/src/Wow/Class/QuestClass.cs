/*
 * Drives one quest through its life: pick it up from an NPC, game object or item, work on it
 * through Pulse, then turn it in. Three checks steer the flow. IsCompleted says there is nothing
 * to do, either because the quest is done or because the player does not qualify. HasQuest says
 * whether any of the ids is in the quest log, and IsComplete says whether every configured
 * objective is met. PulseAllInOne chains them, and subclasses override Pulse to do the objective
 * work. NPCs are looked up in the shared quester context, and the pick-up timer persists across
 * calls until Reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using robotManager.Helpful;
using wManager.Wow.Bot.States;
using wManager.Wow.Enums;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;
// ReSharper disable InconsistentNaming

namespace wManager.Wow.Class;

public abstract class QuestClass
{
    /// <summary>
    /// When set, PickUp uses the item with PickUpQuestOnItemID instead of going to NpcPickUp.
    /// </summary>
    public bool PickUpQuestOnItem;

    public int PickUpQuestOnItemID;

    public string Name = string.Empty;

    /// <summary>
    /// Ids treated as one quest: having any of them in the log counts as having the quest, and
    /// completion is checked against the whole list.
    /// </summary>
    private List<int> _questId = new List<int>();

    /// <summary>
    /// Indexed like the quest objectives. IsComplete checks an index only when its value is above
    /// zero or its StepAutoDetect flag is set; the value acts as a switch and is never compared
    /// with progress.
    /// </summary>
    private List<int> _step = new List<int>();

    /// <summary>
    /// Indexes past the end of this array are read as false by IsComplete.
    /// </summary>
    private bool[] _stepAutoDetect = new bool[4];

    /// <summary>
    /// Together with MinLevel this forms an inclusive level range. Outside it, IsCompleted reports
    /// the quest as done so it is skipped.
    /// </summary>
    public int MaxLevel = 100;

    /// <summary>
    /// WoWClass.None accepts any class.
    /// </summary>
    public WoWClass WoWClass;

    public int MinLevel;

    /// <summary>
    /// Passed to CompleteQuest in the gossip turn-in loops, while the first CompleteQuest call in
    /// TurnIn passes 1.
    /// </summary>
    private int _gossipOptionItem = 1;

    /// <summary>
    /// Zero or less disables the prerequisite check.
    /// </summary>
    public int RequiredQuest;

    /// <summary>
    /// Start time taken from Others.Times, or -1 when no pick-up attempt is running. PickUp
    /// compares it, plus SkipPickUpQuestAfterXSecondes * 1000, with the current time.
    /// </summary>
    private long TimeOnWayToNpcPickUpQuest = -1;

    protected QuestClass()
    {
    }

    public virtual List<int> QuestId
    {
        get => _questId;
        set => _questId = value;
    }

    public virtual List<int> Step
    {
        get => _step;
        set => _step = value;
    }

    public virtual bool[] StepAutoDetect
    {
        get => _stepAutoDetect;
        set => _stepAutoDetect = value;
    }

    /// <summary>
    /// Returns the first NPC in context list order that offers any of the ids, or null when none
    /// does or the lookup throws. Each read rescans the list.
    /// </summary>
    public virtual NPCQuest NpcPickUp
    {
        get
        {
            try
            {
                foreach (var npc in Quest.QuesterCurrentContext.NPCList)
                foreach (var questId in _questId)
                    if (npc.PickUpQuests.Contains(questId))
                        return npc;
            }
            catch
            {
            }

            return null;
        }
    }

    /// <summary>
    /// Prefers an NPC that accepts an id already in the log. Example: ids [100, 200], only 200
    /// logged, NPC A takes 100 and is listed first, NPC B takes 200: B is returned. Returns null on
    /// no match or on an exception.
    /// </summary>
    public virtual NPCQuest NpcTurnIn
    {
        get
        {
            try
            {
                List<int> questIdInLog = new List<int>();
                foreach (var questId in _questId.Where(questId => Wow.Helpers.Quest.GetLogQuestId().Where(questId1 => questId1.ID == questId).Any()))
                    questIdInLog.Add(questId);
                
                if (questIdInLog.Count > 0)
                {
                    foreach (NPCQuest npc in Quest.QuesterCurrentContext.NPCList)
                        foreach (var questId in questIdInLog)
                        if (npc.TurnInQuests.Contains(questId))
                            return npc;
                }
                
                // Reached when no id is logged or no NPC takes a logged id, so any id of the list
                // is accepted.
                foreach (NPCQuest npc in Quest.QuesterCurrentContext.NPCList)
                    foreach (var questId in _questId)
                        if (npc.TurnInQuests.Contains(questId))
                            return npc;
            }
            catch
            {
            }

            return null;
        }
    }

    public virtual int GossipOptionItem
    {
        get => _gossipOptionItem;
        set => _gossipOptionItem = value;
    }

    /// <summary>
    /// True means skip the quest. It returns true when any id is completed, the level is outside
    /// MinLevel..MaxLevel or the class does not match. Example: MinLevel 10 and player level 8
    /// gives true.
    /// </summary>
    public virtual bool IsCompleted()
    {
        if (Quest.GetQuestCompleted(QuestId) ||
            MinLevel > ObjectManager.ObjectManager.Me.Level ||
            MaxLevel < ObjectManager.ObjectManager.Me.Level ||
            (WoWClass != WoWClass.None &&
             WoWClass != ObjectManager.ObjectManager.Me.WowClass))
            return true;
        
        // An unfinished prerequisite also counts as done here, so the quest is skipped until it is
        // met.
        return RequiredQuest > 0 && !Quest.GetQuestCompleted(RequiredQuest);
    }

    /// <summary>
    /// The base version imposes no condition, and subclasses may override it.
    /// </summary>
    public virtual bool CanConditions()
    {
        return true;
    }

    public virtual bool HasQuest()
    {
        // The log is read once per call and then matched against each id.
        List<Quest.PlayerQuest> playerquest = Quest.GetLogQuestId();
        foreach (int i in QuestId)
            foreach (Quest.PlayerQuest quest in playerquest)
                if (quest.ID == i)
                    return true;
        return false;
    }

    /// <summary>
    /// True means ready to turn in, or skippable through IsCompleted. It is false when no id is in
    /// the log. With the quest logged and no Step entries, it is true.
    /// </summary>
    public virtual bool IsComplete()
    {
        if (IsCompleted())
            return true;

        if (!HasQuest())
            return false;

        bool res = true;
        // Stops at the first objective that fails.
        for (int i = 0; i < Step.Count && res; i++)
        {
            int requiredCount = 0;
            bool autodetectCount = false;

            if (i <= Step.Count - 1)
                requiredCount = Step[i];

            if (i <= StepAutoDetect.Length - 1)
                autodetectCount = StepAutoDetect[i];

            // Example: Step [8, 0] and StepAutoDetect [false, true, false, false]. Index 0 is
            // checked because of its count, index 1 because of its flag.
            if ((requiredCount > 0 || autodetectCount) &&
                !IsCompleteObjectiveIndex(i, requiredCount, autodetectCount)) res = false;
        }

        return res;
    }

    /// <summary>
    /// objectiveIndex is zero-based and is passed as one-based to IsObjectiveComplete. With questId
    /// above zero, only that id is checked; otherwise every id in QuestId. Ids that are not in the
    /// log are ignored, so with none logged the step counts as done.
    /// </summary>
    public bool IsCompleteObjectiveIndex(int objectiveIndex, int objectiveRequiredCount, bool objectiveRequiredAutoDetectCount, int questId = 0)
    {
        bool res = true;

        List<int> questIdsToCompleteOnThisStep = new List<int>();

        if (questId > 0)
        {
            questIdsToCompleteOnThisStep.Add(questId);
            if (Quest.GetQuestCompleted(questIdsToCompleteOnThisStep)) // Get list quest directly from GetQuestCompleted() method
                return true;
        }
        else
            questIdsToCompleteOnThisStep.AddRange(QuestId);

        // An empty QuestId list leaves nothing to check.
        if (questIdsToCompleteOnThisStep.Count <= 0)
            return true;

        // The count and auto-detect branches run the same check, so either flag triggers it.
        if (objectiveRequiredCount > 0)
        {
            foreach (Quest.PlayerQuest quest in Quest.GetLogQuestId())
                if (questIdsToCompleteOnThisStep.Contains(quest.ID) &&
                    !Quest.IsObjectiveComplete(objectiveIndex + 1, quest.ID))
                {
                    res = false;
                    break;
                }
        }

        if (res)
            if (objectiveRequiredAutoDetectCount)
                foreach (Quest.PlayerQuest quest in Quest.GetLogQuestId())
                    if (questIdsToCompleteOnThisStep.Contains(quest.ID) &&
                        !Quest.IsObjectiveComplete(objectiveIndex + 1, quest.ID))
                    {
                        res = false;
                        break;
                    }

        return res;
    }

    public virtual bool PickUp()
    {
        // Timeout check. Example: timer started at 50000 and skip set to 60 s, so once Times
        // exceeds 110000 the quester moves to the next step and this returns false.
        if (TimeOnWayToNpcPickUpQuest > 0 && Quest.QuesterCurrentContext.SkipPickUpQuestAfterXSecondes > 0 && 
            (TimeOnWayToNpcPickUpQuest + Quest.QuesterCurrentContext.SkipPickUpQuestAfterXSecondes * 1000) < robotManager.Helpful.Others.Times)
        {
            Logging.Write("Find NPC or PickUp Quest " + Name + " tooks too much time (maybe over " + Quest.QuesterCurrentContext.SkipPickUpQuestAfterXSecondes + " sec). go to next step " + Quest.QuesterCurrentContext.CurrentStep + " to skip this quest pick up.");
            // The timer is not cleared here. Reset clears it.
            Quest.QuesterCurrentContext.CurrentStep++;
            return false;
        }

        if (PickUpQuestOnItem)
        {
            // The item path starts the timer on its first try and returns true whatever the
            // outcome. The caller learns of success only through a later HasQuest.
            if (TimeOnWayToNpcPickUpQuest <= 0)
                TimeOnWayToNpcPickUpQuest = robotManager.Helpful.Others.Times;

            ItemsManager.UseItem(ItemsManager.GetNameById((uint)PickUpQuestOnItemID));
            Quest.AcceptQuest();
            return true;
        }

        // NpcPickUp rescans the NPC list on each read in this method.
        if (NpcPickUp == null || NpcPickUp.Id <= 0)
        {
            Logging.WriteError("Behavior file is not configured correctly! Bad NPC ID or invalid position! " + Name);
            return false;
        }

        Logging.Status = "Picking up Quest " + Name + " at " + NpcPickUp.Name;
        bool res = NpcPickUp.GameObject
            ? wManager.Wow.Bot.Tasks.GoToTask.ToPositionAndIntecractWithGameObject(NpcPickUp.Position, NpcPickUp.Id)
            : wManager.Wow.Bot.Tasks.GoToTask.ToPositionAndIntecractWithNpc(NpcPickUp.Position, NpcPickUp.Id);
        // Only counts time once within 30 units of the NPC, so long travel does not use up the
        // skip delay.
        if (TimeOnWayToNpcPickUpQuest <= 0 && NpcPickUp.Position.DistanceTo(ObjectManager.ObjectManager.Me.Position) < 30) // start timer only if really on way to quest pick up NPC
            TimeOnWayToNpcPickUpQuest = robotManager.Helpful.Others.Times;
        if (res)
        {
            // Covers an NPC whose quest dialog opens directly on interaction.
            Quest.AcceptQuest();

            // Tries the gossip list from the highest index down, re-interacting first because
            // CloseQuestWindow ends the dialog. Example: 3 available quests are tried as 3, 2, 1
            // until the quest is logged.
            int nbrGossipAvailableQuests = Quest.GetNumGossipAvailableQuests();

            while (nbrGossipAvailableQuests >= 1 && !HasQuest() && res)
            {
                // Gives up when under attack or dead; the caller can retry on a later pulse.
                if (Conditions.IsAttackedAndCannotIgnore ||
                    ObjectManager.ObjectManager.Me.IsDead) return false;
                res = NpcPickUp.GameObject
                    ? wManager.Wow.Bot.Tasks.GoToTask.ToPositionAndIntecractWithGameObject(NpcPickUp.Position, NpcPickUp.Id)
                    : wManager.Wow.Bot.Tasks.GoToTask.ToPositionAndIntecractWithNpc(NpcPickUp.Position, NpcPickUp.Id);
                // Each UI step waits latency plus one second so the game can update the dialog.
                Thread.Sleep(Usefuls.Latency + 1000);
                Quest.SelectGossipAvailableQuest(nbrGossipAvailableQuests);
                Thread.Sleep(Usefuls.Latency + 1000);
                Quest.AcceptQuest();
                Thread.Sleep(Usefuls.Latency + 1000);
                Quest.CloseQuestWindow();
                Thread.Sleep(Usefuls.Latency + 1000);
                nbrGossipAvailableQuests--;
            }

            // Fallback for quests behind a plain gossip option: tries options 1 to 15 through a
            // macro.
            if (!HasQuest())
                for (int i = 1; i <= 15 && !HasQuest() && res; i++)
                {
                    if (Conditions.IsAttackedAndCannotIgnore ||
                        ObjectManager.ObjectManager.Me.IsDead) return false;
                    res = NpcPickUp.GameObject
                        ? wManager.Wow.Bot.Tasks.GoToTask.ToPositionAndIntecractWithGameObject(NpcPickUp.Position, NpcPickUp.Id)
                        : wManager.Wow.Bot.Tasks.GoToTask.ToPositionAndIntecractWithNpc(NpcPickUp.Position, NpcPickUp.Id);
                    Thread.Sleep(Usefuls.Latency + 1000);
                    Lua.RunMacroText("/SelectGossipOption " + i);
                    Thread.Sleep(Usefuls.Latency + 1000);
                    Quest.AcceptQuest();
                    Thread.Sleep(Usefuls.Latency + 1000);
                    Quest.CloseQuestWindow();
                    Thread.Sleep(Usefuls.Latency + 1000);
                }

            // Succeeds only if an id ended up in the log.
            return HasQuest();
        }

        return false;
    }

    /// <summary>
    /// Mirrors PickUp with active gossip quests and shorter 200 ms waits. It succeeds when no id
    /// remains in the log.
    /// </summary>
    public virtual bool TurnIn()
    {
        if (NpcTurnIn == null || NpcTurnIn.Id <= 0)
        {
            Logging.WriteError("Behavior file is not configured correctly! Bad NPC ID or invalid position! " + Name);
            return false;
        }

        Logging.Status = "Turning in Quest " + Name + " to " + NpcTurnIn.Name;
        bool res = NpcTurnIn.GameObject
            ? wManager.Wow.Bot.Tasks.GoToTask.ToPositionAndIntecractWithGameObject(NpcTurnIn.Position, NpcTurnIn.Id)
            : wManager.Wow.Bot.Tasks.GoToTask.ToPositionAndIntecractWithNpc(NpcTurnIn.Position, NpcTurnIn.Id);

        if (res)
        {
            Quest.CompleteQuest(1);

            // Counts the quests in progress listed in the NPC's gossip, tried from the highest
            // index down.
            int nbrGossipAvailableQuests = Quest.GetNumGossipActiveQuests();

            while (nbrGossipAvailableQuests >= 1 && HasQuest() && res)
            {
                if (Conditions.IsAttackedAndCannotIgnore ||
                    ObjectManager.ObjectManager.Me.IsDead) return false;
                res = NpcTurnIn.GameObject
                    ? wManager.Wow.Bot.Tasks.GoToTask.ToPositionAndIntecractWithGameObject(NpcTurnIn.Position, NpcTurnIn.Id)
                    : wManager.Wow.Bot.Tasks.GoToTask.ToPositionAndIntecractWithNpc(NpcTurnIn.Position, NpcTurnIn.Id);
                Thread.Sleep(Usefuls.Latency + 200);
                Quest.SelectGossipActiveQuest(nbrGossipAvailableQuests);
                Thread.Sleep(Usefuls.Latency + 200);
                Quest.CompleteQuest(GossipOptionItem);
                Thread.Sleep(Usefuls.Latency + 200);
                Quest.CloseQuestWindow();
                Thread.Sleep(Usefuls.Latency + 200);
                nbrGossipAvailableQuests--;
            }

            // Fallback through gossip options 1 to 15, the same as in PickUp.
            if (HasQuest())
                for (int i = 1; i <= 15 && HasQuest() && res; i++)
                {
                    if (Conditions.IsAttackedAndCannotIgnore ||
                        ObjectManager.ObjectManager.Me.IsDead) return false;
                    res = NpcTurnIn.GameObject
                        ? wManager.Wow.Bot.Tasks.GoToTask.ToPositionAndIntecractWithGameObject(NpcTurnIn.Position, NpcTurnIn.Id)
                        : wManager.Wow.Bot.Tasks.GoToTask.ToPositionAndIntecractWithNpc(NpcTurnIn.Position, NpcTurnIn.Id);
                    Thread.Sleep(Usefuls.Latency + 200);
                    Lua.RunMacroText("/SelectGossipOption " + i);
                    Thread.Sleep(Usefuls.Latency + 200);
                    Quest.CompleteQuest(GossipOptionItem);
                    Thread.Sleep(Usefuls.Latency + 200);
                    Quest.CloseQuestWindow();
                    Thread.Sleep(Usefuls.Latency + 200);
                }

            return !HasQuest();
        }

        return false;
    }

    /// <summary>
    /// Takes one action per call and returns true while the quest is still relevant, false once
    /// IsCompleted holds. Results of PickUp, Pulse and TurnIn are not passed on.
    /// </summary>
    public virtual bool PulseAllInOne()
    {
        if (!IsCompleted())
        {
            if (!HasQuest())
            {
                PickUp();
                return true;
            }

            if (!IsComplete())
            {
                Pulse();
            }
            else if (IsComplete())
            {
                TurnIn();
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// The base version does no work, and subclasses put the objective logic here.
    /// </summary>
    public virtual bool Pulse()
    {
        return true;
    }

    /// <summary>
    /// Clears the pick-up timer so the skip delay starts fresh; overrides call this through base.
    /// </summary>
    public virtual bool Reset()
    {
        TimeOnWayToNpcPickUpQuest = -1;
        return true;
    }
}
