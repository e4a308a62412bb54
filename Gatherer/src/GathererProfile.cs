using System;
using System.Collections.Generic;
using robotManager.Helpful;
using wManager.Wow.Class;
using wManager.Wow.Enums;

namespace Gatherer
{
    /// <summary>
    /// A gathering profile as the profile maker and the converters save it: the path, the entries
    /// of the objects to gather, the NPCs and the zones to avoid.
    /// </summary>
    [Serializable]
    public class GathererProfile
    {
        public List<Vector3> Vectors3 = new List<Vector3>();
        public List<int> GatherEntry = new List<int>();
        public bool NotLoop;
        public List<Npc> Npc = new List<Npc>();
        public List<GathererBlackListRadius> BlackListRadius = new List<GathererBlackListRadius>();
    }

    [Serializable]
    public class GathererBlackListRadius
    {
        public Vector3 Position;
        public float Radius;
        public ContinentId Continent;
    }
}
