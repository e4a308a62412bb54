// Stand-in for the maker's native navmesh library (a Recast/Detour wrapper that cannot load here):
// only what the program calls, over the game stand-in's world (the file GAME_WORLD names), flat and
// open with the ground at its GroundZ. Positions are Recast's (x, height, z). Tiles are kept as
// plain data, under the tile coordinates a navmesh tile's header holds (bytes 8 and 12); a path is
// the straight line on the ground between two points that lie within the extents' height of it;
// FindZ gives the ground's height. No walls, so nothing moves a path away from them.
using System;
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

        private readonly Dictionary<Tuple<int, int>, byte[]> _tiles = new Dictionary<Tuple<int, int>, byte[]>();

        public RD(RDSettings settings, NavMeshQueryCallback callback)
        {
        }

        public bool IsInitialized
        {
            get { return true; }
        }

        public void Dispose()
        {
            _tiles.Clear();
        }

        public bool HasTile(int x, int y)
        {
            return _tiles.ContainsKey(Tuple.Create(x, y));
        }

        public bool AddTile(byte[] tile)
        {
            if (tile == null || tile.Length < 16)
                return false;
            _tiles[Tuple.Create(BitConverter.ToInt32(tile, 8), BitConverter.ToInt32(tile, 12))] = tile;
            return true;
        }

        public bool RemoveTileAt(int x, int y)
        {
            return _tiles.Remove(Tuple.Create(x, y));
        }

        public float FindZ(float[] position, float[] extents, bool strict)
        {
            return GroundZ();
        }

        public bool FindPath(float[] start, float[] end, float[] extents, int maxPathCount, ref List<float> path, ref bool partial)
        {
            float ground = GroundZ();
            if (Math.Abs(start[1] - ground) > extents[1] || Math.Abs(end[1] - ground) > extents[1])
                return false;
            path = new List<float> {start[0], ground, start[2], end[0], ground, end[2]};
            partial = false;
            return true;
        }

        public void FixPathByDistanceToWall(ref List<float> path, float distance)
        {
        }

        public bool MarkAreaInCircle(float[] center, float radius, float[] extents, PolyArea area)
        {
            return false;
        }

        private static float GroundZ()
        {
            return MemoryRobot.World.Load(Environment.GetEnvironmentVariable("GAME_WORLD")).GroundZ;
        }
    }

    /// <summary>
    /// Told by the native query where it is searching.
    /// </summary>
    public interface NavMeshQueryCallback
    {
        void PathfinderCurrentPos(float[] pos);
    }
}
