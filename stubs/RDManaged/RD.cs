// Stand-in for the maker's native navmesh library (a Recast/Detour wrapper that cannot load here):
// only what the program calls. Its navmesh is not here yet: it says so (IsInitialized false), and
// the local Pather then answers as the code does without it.
using System.Collections.Generic;

namespace RDManaged
{
    public class RD
    {
        /// <summary>
        /// The kinds of area a blackspot marks on the navmesh.
        /// </summary>
        public enum PolyArea
        {
            Danger,
            BigDanger,
            Ground,
            Detection,
        }

        /// <summary>
        /// The navmesh's tile grid and query limits.
        /// </summary>
        public class RDSettings
        {
            public float OriginX, OriginY, OriginZ, TileWidth, TileHeight;
            public int MaxTiles, MaxPolys, MaxNodes;
        }

        public RD(RDSettings settings, NavMeshQueryCallback callback)
        {
        }

        public bool IsInitialized
        {
            get { return false; }
        }

        public void Dispose() { }
        public bool HasTile(int x, int y) { return false; }
        public bool AddTile(byte[] tile) { return false; }
        public bool RemoveTileAt(int x, int y) { return false; }
        public float FindZ(float[] position, float[] extents, bool strict) { return 0; }
        public bool FindPath(float[] start, float[] end, float[] extents, int maxPathCount, ref List<float> path, ref bool partial) { return false; }
        public void FixPathByDistanceToWall(ref List<float> path, float distance) { }
        public bool MarkAreaInCircle(float[] center, float radius, float[] extents, PolyArea area) { return false; }
    }

    /// <summary>
    /// Told by the native query where it is searching.
    /// </summary>
    public interface NavMeshQueryCallback
    {
        void PathfinderCurrentPos(float[] pos);
    }
}
