using System;
using System.Collections.Generic;
using wManager.Wow.Class;

namespace Quester.Profile
{
    /// <summary>
    /// A quest of an easy profile: its ids, the objective counts it tracks, and its step (QuestClass,
    /// of QuestType). QuestsSorted names it by NameClass.
    /// </summary>
    [Serializable]
    public class EasyQuest
    {
        public string Name { get; set; } = string.Empty;
        public string NameClass { get; set; } = string.Empty;
        public List<int> QuestId { get; set; } = new List<int>();
        public EasyQuestType QuestType { get; set; }
        public BaseEasyQuestClass QuestClass { get; set; }
        public int ObjectiveCount1 { get; set; }
        public int ObjectiveCount2 { get; set; }
        public int ObjectiveCount3 { get; set; }
        public int ObjectiveCount4 { get; set; }
        public int ObjectiveCount5 { get; set; }

        public override string ToString()
        {
            return Name + " (" + QuestType + ")";
        }
    }

    /// <summary>
    /// An easy profile: its quests with their steps (EasyQuests), their givers (NpcQuest), and the
    /// profile's steps in order (QuestsSorted). IsBetaProfile (false) marks the file as one.
    /// </summary>
    [Serializable]
    public class EasyQuestProfile
    {
        public bool IsBetaProfile { get; set; }
        public List<EasyQuest> EasyQuests { get; set; } = new List<EasyQuest>();
        public List<NPCQuest> NpcQuest { get; set; } = new List<NPCQuest>();
        public List<QuestsSorted> QuestsSorted { get; set; } = new List<QuestsSorted>();
    }
}
