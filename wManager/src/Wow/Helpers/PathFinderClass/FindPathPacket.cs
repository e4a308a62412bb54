/*
 * Holds a path-finding request as an object that Newtonsoft.Json serializes under one- or
 * two-letter property names. The request carries a session key, a continent, start and end points,
 * and optional settings. It can also carry circular areas tagged with a polygon area type, and
 * extra point-to-point connections. The nested helper turns every two-way connection into a pair
 * of one-way connections before the request is used.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RDManaged;

namespace wManager.Wow.Helpers.PathFinderClass
{
    [Serializable]
    public class FindPathPacket
    {
        /// <summary>
        /// Each faction value carries a single-letter JSON name.
        /// </summary>
        public enum Faction
        {
            [JsonProperty(PropertyName = "N")]
            Neutral,

            [JsonProperty(PropertyName = "H")]
            Horde,

            [JsonProperty(PropertyName = "A")]
            Alliance,
        }

        [JsonProperty(PropertyName = "K")]
        public string SessionKey;

        [JsonProperty(PropertyName = "C")]
        public string Continent;

        [JsonProperty(PropertyName = "S")]
        public Vector3Simple Start;

        [JsonProperty(PropertyName = "E")]
        public Vector3Simple End;

        [JsonProperty(PropertyName = "W", NullValueHandling = NullValueHandling.Ignore)]
        public float WallDistance;

        [JsonProperty(PropertyName = "B", NullValueHandling = NullValueHandling.Ignore)]
        public bool BigExtents;

        [JsonProperty(PropertyName = "P", NullValueHandling = NullValueHandling.Ignore)]
        public bool SkipIfPartiel;

        [JsonProperty(PropertyName = "A", NullValueHandling = NullValueHandling.Ignore)]
        public List<Area> Areas;

        [JsonProperty(PropertyName = "F", NullValueHandling = NullValueHandling.Ignore)]
        public Faction PlayerFaction;

        [JsonProperty(PropertyName = "G", NullValueHandling = NullValueHandling.Ignore)]
        public int GarrisonLevel;

        [JsonProperty(PropertyName = "L", NullValueHandling = NullValueHandling.Ignore)]
        public bool NeedLog;

        [JsonProperty(PropertyName = "O", NullValueHandling = NullValueHandling.Ignore)]
        public List<OffMeshConnection> OffMeshConnections;

        [JsonProperty(PropertyName = "R", NullValueHandling = NullValueHandling.Ignore)]
        public bool IgnoreServerRoadsWater;

        /// <summary>
        /// A connection's Path is an ordered list of points, and its Type says whether that path
        /// can be taken in one direction or both.
        /// </summary>
        [Serializable]
        public class OffMeshConnection
        {
            [JsonProperty(PropertyName = "P")]
            public List<Vector3Simple> Path;

            [JsonProperty(PropertyName = "A")]
            public bool TryToUseEvenIfCanFindPathSuccess;

            [JsonProperty(PropertyName = "T")]
            public OffMeshConnectionType Type;

            [Serializable]
            public enum OffMeshConnectionType
            {
                [JsonProperty(PropertyName = "U")]
                Unidirectional,

                [JsonProperty(PropertyName = "B")]
                Bidirectional
            }

            /// <summary>
            /// The list is changed in place, and a null list throws. Each bidirectional entry
            /// becomes unidirectional, and a reversed copy is added at the end. For example, one
            /// entry with path p1, p2, p3 gives two one-way entries, p1-p2-p3 and p3-p2-p1, and
            /// Count goes from 1 to 2.
            /// </summary>
            internal static void AddReversedBidirectionalConnections(ref List<OffMeshConnection> offMeshConnections)
            {
                for (var i = 0; i < offMeshConnections.Count; i++)
                {
                    if (offMeshConnections[i].Type == OffMeshConnectionType.Bidirectional)
                    {
                        // The loop rereads Count, so it also visits the appended copies. Setting
                        // the original to unidirectional first means no entry is split twice.
                        offMeshConnections[i].Type = OffMeshConnectionType.Unidirectional;
                        var revertTeleporter = new OffMeshConnection
                        {
                            TryToUseEvenIfCanFindPathSuccess = offMeshConnections[i].TryToUseEvenIfCanFindPathSuccess,
                            Type = OffMeshConnectionType.Unidirectional,
                            Path = new List<Vector3Simple>()
                        };
                        // The copy gets its own list, so reversing it leaves the original path's
                        // order unchanged.
                        revertTeleporter.Path.AddRange(offMeshConnections[i].Path);
                        revertTeleporter.Path.Reverse();
                        offMeshConnections.Add(revertTeleporter);
                    }
                }
            }
        }

        /// <summary>
        /// An area is a position and a radius, tagged with the RD polygon area type that the
        /// request applies to that region.
        /// </summary>
        [Serializable]
        public class Area
        {
            [JsonProperty(PropertyName = "P")]
            public Vector3Simple Position;

            [JsonProperty(PropertyName = "R")]
            public float Radius;

            [JsonProperty(PropertyName = "A")]
            public RDManaged.RD.PolyArea AreaType;
        }
    }
}
