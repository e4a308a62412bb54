using System;
using System.Collections.Generic;
using wManager.Wow.Class;

namespace Quester.Profile
{
    /// <summary>
    /// A quest profile: its steps in order, the NPCs that give and take its quests, the vendors and
    /// repairers it goes to, and the places it keeps away from.
    /// </summary>
    [Serializable]
    public class QuesterProfile
    {
        public List<QuestsSorted> QuestsSorted { get; set; } = new List<QuestsSorted>();
        public List<NPCQuest> NpcQuest { get; set; } = new List<NPCQuest>();
        public List<Npc> Npc { get; set; } = new List<Npc>();
        public List<Blackspot> Blackspots { get; set; } = new List<Blackspot>();
    }
}
