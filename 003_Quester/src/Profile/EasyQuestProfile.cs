using System;
using System.Collections.Generic;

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
}
