using System;

namespace wManager.Wow.Class
{
    /// <summary>
    /// A place a quest profile keeps away from: its centre and radius.
    /// </summary>
    [Serializable]
    public class Blackspot
    {
        public float PosX { get; set; }
        public float PosY { get; set; }
        public float PosZ { get; set; }
        public float Radius { get; set; }
    }
}
