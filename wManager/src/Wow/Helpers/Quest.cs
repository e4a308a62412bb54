using System;
using System.Collections.Generic;
using System.Linq;
using robotManager.Helpful;
using wManager.Events;
using wManager.Wow.Class;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// The player's quests in the game: the quest log, the quests done, and the quest giver's
    /// gossip and quest windows (take, hand in).
    /// </summary>
    public static class Quest
    {
        /// <summary>
        /// The quest profile that runs: its quest givers, the step it is at, the namespace its code
        /// is compiled with. Set by the quester that runs the profile.
        /// </summary>
        public static QuesterContext QuesterCurrentContext = new QuesterContext();

        public class QuesterContext
        {
            public List<NPCQuest> NPCList = new List<NPCQuest>();
            public int SkipPickUpQuestAfterXSecondes;
            public int CurrentStep;
            public string CodeNamespace = string.Empty;
        }

        /// <summary>
        /// A quest of the log: its id, the count each of its first four objectives needs, and the
        /// seconds left when it is timed (else 0).
        /// </summary>
        public class PlayerQuest
        {
            public int ID;
            public int[] ObjectiveRequiredCounts = new int[4];
            public int Time;
        }

        public static List<PlayerQuest> GetLogQuestId()
        {
            var quests = new List<PlayerQuest>();
            try
            {
                string log = Lua.LuaDoString<string>(
                    "local r = '' for i = 1, GetNumQuestLogEntries() do local _, _, _, isHeader, _, _, _, id = GetQuestLogTitle(i) " +
                    "if not isHeader then SelectQuestLogEntry(i) r = r .. id for j = 1, 4 do local text = GetQuestLogLeaderBoard(j, i) " +
                    "r = r .. ',' .. (text and text:match('/(%d+)') or 0) end r = r .. ',' .. (GetQuestLogTimeLeft() or 0) .. ';' end end return r");
                foreach (string line in (log ?? "").Split(new[] {';'}, StringSplitOptions.RemoveEmptyEntries))
                {
                    int[] values = line.Split(',').Select(Others.ParseInt).ToArray();
                    quests.Add(new PlayerQuest {ID = values[0], ObjectiveRequiredCounts = values.Skip(1).Take(4).ToArray(), Time = values[5]});
                }
            }
            catch (Exception e)
            {
                Logging.WriteError("Quest > GetLogQuestId(): " + e, true);
            }
            return quests;
        }

        /// <summary>
        /// True when the player has done any of those quests.
        /// </summary>
        public static bool GetQuestCompleted(List<int> questsId)
        {
            return questsId.Any(GetQuestCompleted);
        }

        public static bool GetQuestCompleted(int questId)
        {
            return Lua.LuaDoString<bool>("return IsQuestFlaggedCompleted(" + questId + ")");
        }

        /// <summary>
        /// Whether that objective (1 to 4) of that quest of the log is done; false when the quest
        /// is not in the log.
        /// </summary>
        public static bool IsObjectiveComplete(int objectiveIndex, int questId)
        {
            return Lua.LuaDoString<bool>("local i = GetQuestLogIndexByID(" + questId + ") if i == 0 then return false end " +
                                         "local _, _, done = GetQuestLogLeaderBoard(" + objectiveIndex + ", i) return done");
        }

        /// <summary>
        /// Takes the quest shown in the quest window.
        /// </summary>
        public static void AcceptQuest()
        {
            Lua.LuaDoString("AcceptQuest()");
        }

        public static int GetNumGossipAvailableQuests()
        {
            return Lua.LuaDoString<int>("return GetNumGossipAvailableQuests()");
        }

        /// <summary>
        /// Shows the quest giver's index-th (from 1) quest to take in the quest window.
        /// </summary>
        public static void SelectGossipAvailableQuest(int index)
        {
            Lua.LuaDoString("SelectGossipAvailableQuest(" + index + ")");
        }

        public static int GetNumGossipActiveQuests()
        {
            return Lua.LuaDoString<int>("return GetNumGossipActiveQuests()");
        }

        /// <summary>
        /// Shows the quest giver's index-th (from 1) quest to hand in in the quest window.
        /// </summary>
        public static void SelectGossipActiveQuest(int index)
        {
            Lua.LuaDoString("SelectGossipActiveQuest(" + index + ")");
        }

        /// <summary>
        /// Hands in the quest shown in the quest window, choosing that reward (from 1), unless a
        /// plug-in cancels the choice (OthersEvents.OnSelectQuestRewardItem).
        /// </summary>
        public static void CompleteQuest(int rewardItem)
        {
            Lua.LuaDoString("CompleteQuest()");
            if (!OthersEvents.InvokeSelectQuestRewardItem())
                Lua.LuaDoString("GetQuestReward(" + rewardItem + ")");
        }

        public static void CloseQuestWindow()
        {
            Lua.LuaDoString("CloseQuest()");
        }
    }
}
