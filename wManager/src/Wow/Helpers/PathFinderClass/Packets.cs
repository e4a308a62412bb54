using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace wManager.Wow.Helpers.PathFinderClass
{
    /// <summary>
    /// The names of the requests sent to the path servers.
    /// </summary>
    public enum Packets
    {
        PathfinderProtocol,
        IsOnline,
        FindZPosition,
        FindPath,
        GO,
    }

    /// <summary>
    /// The path server's answer to a FindPath request.
    /// </summary>
    [Serializable]
    public class PathPacket
    {
        public List<Vector3Simple> Path;
        public bool ResultSuccess;
        public bool ResultPartial;
        public IEnumerable<string> Logs;
    }

    [Serializable]
    public class FindZPositionPacket
    {
        [JsonProperty(PropertyName = "K")]
        public string SessionKey;

        [JsonProperty(PropertyName = "C")]
        public string Continent;

        [JsonProperty(PropertyName = "P")]
        public Vector3Simple Position;

        [JsonProperty(PropertyName = "S")]
        public bool Strict;
    }

    /// <summary>
    /// The path server's answer to a FindZPosition request: the ground height, 0 when none.
    /// </summary>
    [Serializable]
    public class ZPositionPacket
    {
        public float Z;
    }
}
