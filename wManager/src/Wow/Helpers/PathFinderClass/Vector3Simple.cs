/*
 * Vector3Simple is a plain serializable point with X, Y, Z and an optional action string,
 * converted to and from robotManager.Helpful.Vector3, singly or as lists. With Json.NET, Action is
 * written under the short name "A" and left out when null. IsValid accepts a point only if each
 * axis is finite and lies within Utility's MinPos..MaxPos, which is ±32 tiles of 533.33333, about
 * ±17066.67.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;

namespace wManager.Wow.Helpers.PathFinderClass
{
    [Serializable]
    public class Vector3Simple
    {
        public float X;
        public float Y;
        public float Z;
        [JsonProperty(PropertyName = "A", NullValueHandling = NullValueHandling.Ignore)]
        public string Action;


        public override string ToString()
        {
            try
            {
                // Invariant culture gives a dot decimal, so the commas only separate the axes,
                // e.g. 1.5,-2,3. The Replace also turns any comma decimal into a dot.
                return string.Format(CultureInfo.InvariantCulture, X.ToString(CultureInfo.InvariantCulture).Replace(',', '.')
                                                             + "," + Y.ToString(CultureInfo.InvariantCulture).Replace(',', '.')
                                                             + "," + Z.ToString(CultureInfo.InvariantCulture).Replace(',', '.'));
            }
            catch
            {
            }
            // Reached only if formatting throws; falls back to the default object text.
            return base.ToString();
        }

        public robotManager.Helpful.Vector3 ToVector3()
        {
            var result = new robotManager.Helpful.Vector3(X, Y, Z);
            // A blank or whitespace Action is not copied.
            if(!string.IsNullOrWhiteSpace(Action))
                result.Action = Action;
            return result;
        }

        public bool IsValid()
        {
            try
            {
                // The same bound applies to Z, e.g. X = 17000 passes but X = 17100 is above MaxPos
                // and fails.
                return !float.IsNaN(X) && !float.IsNaN(Y) && !float.IsNaN(Z)
                       && !float.IsInfinity(X) && !float.IsInfinity(Y) && !float.IsInfinity(Z)
                       && X >= Utility.MinPos && X <= Utility.MaxPos && Y >= Utility.MinPos && Y <= Utility.MaxPos &&  Z >= Utility.MinPos && Z <= Utility.MaxPos;
            }
            catch
            {
            }
            return false;
        }

        #region Converter

        public static Vector3Simple FromVector3(robotManager.Helpful.Vector3 v)
        {
            // A null input gives a point at 0,0,0 with no action, not null, so list conversions
            // keep one entry per input.
            if (v == null)
                return new Vector3Simple();
            var result = new Vector3Simple
            {
                X = v.X,
                Y = v.Y,
                Z = v.Z
            };
            if(!string.IsNullOrWhiteSpace(v.Action))
                result.Action = v.Action;
            return result;
        }

        public static List<Vector3Simple> FromListVector3(List<robotManager.Helpful.Vector3> v)
        {
            var result = new List<Vector3Simple>();
            // A null list yields an empty list rather than null.
            if (v == null)
                return result;
            foreach (var point in v)
            {
                result.Add(FromVector3(point));
            }
            return result;
        }

        public static List<robotManager.Helpful.Vector3> ToListVector3(List<Vector3Simple> v)
        {
            var result = new List<robotManager.Helpful.Vector3>();
            foreach (var point in v)
            {
                result.Add(point.ToVector3());
            }
            return result;
        }
        #endregion
    }
}
