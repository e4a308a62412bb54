// Stand-in for the game client: quests given and taken back by the world's units, the player's
// quest log, the gossip and quest windows of the unit the player talks to, and objectives done by
// killing a unit or using a game object of their entry.
using System;
using System.Collections.Generic;
using System.Linq;
using MoonSharp.Interpreter;

namespace MemoryRobot
{
    internal partial class Game
    {
        private WorldUnit _gossipUnit; // the unit the player talks to
        private WorldQuest _shownQuest; // the quest of its quest window
        private WorldQuest _selectedLogQuest;
        private bool _rewardShown; // the quest window shows the reward: the quest can be handed in

        private List<WorldQuest> QuestLog
        {
            get { return World.Quests.Where(q => q.InLog).ToList(); }
        }

        private List<WorldQuest> GossipQuests(bool active)
        {
            if (_gossipUnit == null)
                return new List<WorldQuest>();
            return active
                ? QuestLog.Where(q => q.Ender == _gossipUnit.Entry).ToList()
                : World.Quests.Where(q => q.Giver == _gossipUnit.Entry && !q.InLog && !q.Done).ToList();
        }

        private static WorldQuest At(List<WorldQuest> quests, int index)
        {
            return index >= 1 && index <= quests.Count ? quests[index - 1] : null;
        }

        private void RegisterQuestsLua()
        {
            var g = _lua.Globals;
            foreach (var quest in World.Quests)
                quest.Accepted = DateTime.Now;
            g["GetNumQuestLogEntries"] = (Func<DynValue>) (() => DynValue.NewTuple(DynValue.NewNumber(QuestLog.Count), DynValue.NewNumber(QuestLog.Count)));
            g["GetQuestLogTitle"] = (Func<int, DynValue>) (i =>
            {
                var q = At(QuestLog, i);
                if (q == null)
                    return DynValue.Nil;
                return DynValue.NewTuple(DynValue.NewString(q.Name), DynValue.NewNumber(q.Level), DynValue.NewNumber(0), DynValue.False,
                    DynValue.False, q.Complete ? DynValue.NewNumber(1) : DynValue.Nil, DynValue.NewNumber(0), DynValue.NewNumber(q.Id));
            });
            g["GetQuestLogLeaderBoard"] = (Func<int, int, DynValue>) ((j, i) =>
            {
                var q = At(QuestLog, i);
                if (q == null || j < 1 || j > q.Objectives.Count)
                    return DynValue.Nil;
                var o = q.Objectives[j - 1];
                return DynValue.NewTuple(DynValue.NewString(o.Name + ": " + o.Have + "/" + o.Count), DynValue.NewString("monster"), DynValue.NewBoolean(o.Have >= o.Count));
            });
            g["SelectQuestLogEntry"] = (Action<int>) (i => _selectedLogQuest = At(QuestLog, i));
            g["GetQuestLogTimeLeft"] = (Func<DynValue>) (() =>
            {
                var q = _selectedLogQuest;
                if (q == null || q.TimeLimit <= 0)
                    return DynValue.Nil;
                return DynValue.NewNumber(Math.Max(0, (int) (q.TimeLimit - (DateTime.Now - q.Accepted).TotalSeconds)));
            });
            g["GetQuestLogIndexByID"] = (Func<int, int>) (id => QuestLog.FindIndex(q => q.Id == id) + 1);
            g["IsQuestFlaggedCompleted"] = (Func<int, bool>) (id => World.Quests.Any(q => q.Id == id && q.Done));
            g["GetNumGossipAvailableQuests"] = (Func<int>) (() => GossipQuests(false).Count);
            g["GetNumGossipActiveQuests"] = (Func<int>) (() => GossipQuests(true).Count);
            g["SelectGossipAvailableQuest"] = (Action<int>) (i => _shownQuest = At(GossipQuests(false), i));
            g["SelectGossipActiveQuest"] = (Action<int>) (i => _shownQuest = At(GossipQuests(true), i));
            g["SelectGossipOption"] = (Action<int>) (i =>
            {
                if (_gossipUnit != null)
                    Print("choose gossip option " + i + " of " + _gossipUnit.Name);
            });
            g["AcceptQuest"] = (Action) (() =>
            {
                var q = _shownQuest;
                if (q == null || q.InLog || q.Done)
                    return;
                q.InLog = true;
                q.Accepted = DateTime.Now;
                Print("accept quest " + q.Name);
            });
            g["CompleteQuest"] = (Action) (() => _rewardShown = _shownQuest != null && _shownQuest.InLog && _shownQuest.Complete);
            g["GetQuestReward"] = (Action<int>) (choice =>
            {
                if (!_rewardShown)
                    return;
                _shownQuest.InLog = false;
                _shownQuest.Done = true;
                Print("hand in quest " + _shownQuest.Name + ", reward " + choice);
                _shownQuest = null;
                _rewardShown = false;
            });
            g["CloseQuest"] = (Action) (() =>
            {
                _shownQuest = null;
                _rewardShown = false;
            });
        }

        /// <summary>
        /// A unit of that entry killed or a game object of that entry used counts for the
        /// objectives of the quests in the log that name it.
        /// </summary>
        private void QuestCredit(int entry)
        {
            foreach (var o in QuestLog.SelectMany(q => q.Objectives).Where(o => o.Entry == entry && o.Have < o.Count))
            {
                o.Have++;
                Print(o.Name + ": " + o.Have + "/" + o.Count);
            }
        }
    }
}
