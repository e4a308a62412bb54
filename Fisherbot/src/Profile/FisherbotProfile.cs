using System;
using System.Collections.Generic;
using robotManager.Helpful;
using wManager.Wow.Enums;

namespace Fisherbot.Profile
{
    /// <summary>
    /// A fishing profile as the profile maker saves it: the path and the zones to avoid.
    /// </summary>
    [Serializable]
    public class FisherbotProfile
    {
        public List<Vector3> Vectors3 = new List<Vector3>();
        public List<FisherbotBlackListRadius> BlackListRadius = new List<FisherbotBlackListRadius>();
    }

    [Serializable]
    public class FisherbotBlackListRadius
    {
        public Vector3 Position;
        public float Radius;
        public ContinentId Continent;
    }
}
