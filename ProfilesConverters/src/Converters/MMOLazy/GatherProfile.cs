/*
 * Holds a serializable list of Position waypoints, which the constructor starts empty so callers
 * can add without a null check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Profiles_Converters.Converters.MMOLazy
{
    [Serializable]
    public class GatherProfile
    {
        public List<Position> Waypoints_Normal;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GatherProfile()
        {
            Waypoints_Normal = new List<Position>();
        }
    }
}
