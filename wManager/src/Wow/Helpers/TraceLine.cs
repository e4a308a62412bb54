using System;
using robotManager.Helpful;
using wManager.Wow.Enums;
using wManager.Wow.Patchables;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// The game's collision test along a straight line.
    /// </summary>
    public static class TraceLine
    {
        /// <summary>
        /// True when something (ground, buildings, models) stands on the straight line from the
        /// player to the position, so that a straight move there is blocked.
        /// </summary>
        public static bool TraceLineGo(Vector3 to)
        {
            try
            {
                var memory = Memory.WowMemory.Memory;
                Vector3 from = ObjectManager.ObjectManager.Me.Position;
                uint line = memory.AllocateMemory(24);
                float[] points = {from.X, from.Y, from.Z, to.X, to.Y, to.Z};
                for (int i = 0; i < points.Length; i++)
                    memory.WriteFloat(line + (uint) i * 4, points[i]);
                return Memory.WowMemory.CallWowFunction(Addresses.FunctionWow.CGWorldFrame__Intersect, line, line + 12, (uint) CGWorldFrameHitFlags.HitTestAllWhitoutLiquid) != 0;
            }
            catch (Exception e)
            {
                Logging.WriteError("TraceLine > TraceLineGo(Vector3 to): " + e, true);
            }
            return false;
        }
    }
}
