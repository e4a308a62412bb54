using System;
using System.Collections.Generic;
using robotManager.Helpful;

namespace Quester.Profile
{
    /// <summary>
    /// What an easy quest does; its step class (QuestClass) is the one of the same name.
    /// </summary>
    [Serializable]
    public enum EasyQuestType
    {
        None,
        FullCSharpCode,
        OverridePulseCSharpCode,
        FollowPath,
        FollowNpc,
        UseItemOn,
        InteractWithNpc,
        KillAndLoot,
        UseSpellOn,
        Gatherer,
    }

    [Serializable]
    public class FullCSharpCodeEasyQuestClass : BaseEasyQuestClass
    {
        internal override EasyQuestType _type
        {
            get { return EasyQuestType.FullCSharpCode; }
        }
    }

    [Serializable]
    public class UseItemOnEasyQuestClass : BaseEasyQuestClass
    {
        internal override EasyQuestType _type
        {
            get { return EasyQuestType.UseItemOn; }
        }
    }

    [Serializable]
    public class UseSpellOnEasyQuestClass : BaseEasyQuestClass
    {
        internal override EasyQuestType _type
        {
            get { return EasyQuestType.UseSpellOn; }
        }
    }

    /// <summary>
    /// Interact with the units of EntryIdTarget around HotSpots.
    /// </summary>
    [Serializable]
    public class InteractWithNpcEasyQuestClass : BaseEasyQuestClass
    {
        public List<Vector3> HotSpots { get; set; } = new List<Vector3>();
        public List<int> EntryIdTarget { get; set; } = new List<int>();

        internal override EasyQuestType _type
        {
            get { return EasyQuestType.InteractWithNpc; }
        }
    }

    /// <summary>
    /// Kill and loot the units of EntryTarget around HotSpots.
    /// </summary>
    [Serializable]
    public class KillAndLootEasyQuestClass : BaseEasyQuestClass
    {
        public List<Vector3> HotSpots { get; set; } = new List<Vector3>();
        public List<int> EntryTarget { get; set; } = new List<int>();

        internal override EasyQuestType _type
        {
            get { return EasyQuestType.KillAndLoot; }
        }
    }

    /// <summary>
    /// Gather the game objects of EntryIdObjects around HotSpots.
    /// </summary>
    [Serializable]
    public class GathererEasyQuestClass : BaseEasyQuestClass
    {
        public List<Vector3> HotSpots { get; set; } = new List<Vector3>();
        public List<int> EntryIdObjects { get; set; } = new List<int>();

        internal override EasyQuestType _type
        {
            get { return EasyQuestType.Gatherer; }
        }
    }
}
