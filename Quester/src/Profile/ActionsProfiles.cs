using System;
using System.Collections.Generic;
using robotManager.Helpful;

namespace Quester.Profile
{
    /// <summary>
    /// OverridePulse CSharpCode Quest, to override the Pulse with custom C# code
    /// </summary>
    [Serializable]
    public class OverridePulseCSharpCodeEasyQuestClass : BaseEasyQuestClass
    {
        public string Code { get; set; }

        /// <summary>
        /// The default is a comment-only placeholder, so the step starts with no statements.
        /// </summary>
        public OverridePulseCSharpCodeEasyQuestClass()
        {
            // default value
            Code = @"// Your code comes Here
//..
//..";
        }
        /// <summary>
        /// Each step class returns a fixed type. This is what tells step kinds apart once they are
        /// stored as BaseEasyQuestClass.
        /// </summary>
        internal override EasyQuestType _type
        {
            get { return EasyQuestType.OverridePulseCSharpCode; }
        }
    }

    /// <summary>
    /// Follow Quest via path
    /// </summary>
    [Serializable]
    public class FollowPathEasyQuestClass : BaseEasyQuestClass
    {
        public List<Vector3> Path { get; set; }
        public bool IsCompleteWhenAtLastPath { get; set; }
        public bool ForceToStartFirstPosition { get; set; }
        public bool IsHotSpots { get; set; }
        public bool IsLoop { get; set; }
        public FollowPathEasyQuestClass()
        {
            // Path starts empty rather than null, and every flag starts false.
            Path = new List<Vector3>();
            IsCompleteWhenAtLastPath = false;
            ForceToStartFirstPosition = false;
            IsHotSpots = false;
            IsLoop = false;
        }
        internal override EasyQuestType _type
        {
            get { return EasyQuestType.FollowPath; }
        }
    }

    /// <summary>
    /// Follow a NPC/unit
    /// </summary>
    [Serializable]
    public class FollowNpcEasyQuestClass : BaseEasyQuestClass
    {
        /// <summary>
        /// Default position, for check if NPC already event
        /// </summary>
        public Vector3 StartPosition { get; set; }

        /// <summary>
        /// NPC entry
        /// </summary>
        public int NpcEntry { get; set; }

        /// <summary>
        /// Assist unit when start
        /// </summary>
        public bool Assist { get; set; }

        /// <summary>
        /// Distance between npc and player
        /// </summary>
        public float FollowDistance { get; set; }

        /// <summary>
        /// These are the defaults: no NPC (entry 0), StartPosition at Vector3.Zero, Assist on, and
        /// a follow distance of 10.
        /// </summary>
        public FollowNpcEasyQuestClass()
        {
            StartPosition = Vector3.Zero;
            NpcEntry = 0;
            Assist = true;
            FollowDistance = 10f;
        }

        internal override EasyQuestType _type
        {
            get { return EasyQuestType.FollowNpc; }
        }
    }
}
