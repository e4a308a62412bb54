using System;

namespace wManager.Wow.Class
{
    /// <summary>
    /// A unit or game object entry a quest step fights or gathers for one objective: the
    /// objective's index (from 0; below 0 none) of the quest QuestId (0: the step's own quests),
    /// with the count it needs when QuestId is given.
    /// </summary>
    [Serializable]
    public class EntryIndexQuest
    {
        public int Entry;
        public int Index;
        public int QuestId;
        public int ObjectiveRequiredCount;
        public bool ObjectiveRequiredAutoDetectCount;
    }
}
