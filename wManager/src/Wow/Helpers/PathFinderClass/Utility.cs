using System;
using System.Collections.Generic;
using System.Linq;
using Math = System.Math;
using robotManager.Helpful;

namespace wManager.Wow.Helpers.PathFinderClass
{
    public static class Utility
    {
        /// <summary>
        /// Grid corner at -32 tiles on the two horizontal Recast axes (X and Z). Y is the height
        /// axis, so it stays 0.
        /// </summary>
        public static readonly float[] Origin = {-17066.666f, 0, -17066.666f };

        /// <summary>
        /// 32 * 533.33333 ≈ 17066.666 marks the edge of a 64x64 tile grid centred on 0. TileSize is
        /// a property, so the order of these fields does not matter.
        /// </summary>
        public static float MaxPos = TileSize*32;
        public static float MinPos = TileSize*-32;

        /// <summary> The size of the x-axis of a tile. </summary>
        public static float TileSize { get { return 533.33333f; } }

        /// <summary>
        /// Each read builds a new settings object, so callers may change it freely. MaxTiles 4096
        /// is 64 * 64, the whole grid between MinPos and MaxPos.
        /// </summary>
        public static RDManaged.RD.RDSettings RDSettings
        {
            get
            {
                return new RDManaged.RD.RDSettings()
                {
                    OriginX = Origin[0], OriginY = Origin[1], OriginZ = Origin[2],
                    TileHeight = TileSize, TileWidth = TileSize,
                    MaxTiles = 4096, MaxPolys = 65535, MaxNodes = 1179630
                };
            }
        }

        /// <summary>
        /// If a road/water is always found before X y, we avoid to use the start and goal from road/water.
        /// </summary>
        public const float MaxDistance2DUseRoadWater = 8000f;

        /// <summary>
        /// Ratio of X,Y,Z from Center include or not the start and goal point
        /// </summary>
        public const float RatioIncludeDistance2DFromCenter = 1.5f;

        /// <summary>
        ///  Stop the search of z by raycollision after X ms
        /// </summary>
        public const int StopSearchToResolveAfterMs = 30000;

        /// <summary>
        ///  Always create session (avoid to skip the free session) after the X request
        /// </summary>
        public const int MaxSessionPerBotSession = 3;

        /// <summary>
        /// Added OffMeshConnections betwen 2 points
        /// </summary>
        public static readonly float OffMeshConnectionsSearchDistance = TileSize*2;

        #region Converter
        public static List<Vector3> ToWowListVector3(this List<float> array)
        {
            List<Vector3> result = new List<Vector3>();
            try
            {
                // Integer division drops one or two trailing floats. If the list is null or a read
                // fails, the error is logged and the points built so far are returned.
                for (int i = 0; i < (array.Count/3); i++)
                {
                    result.Add(new Vector3(array[i*3 + 0], array[i*3 + 1], array[i*3 + 2]).ToWoW());
                }
            }
            catch (Exception e)
            {
                Logging.WriteError("PathFinder: ToWowListVector3: " + e, true);
            }
            return result;
        }

        public static float[] ToFloatArray(this Vector3 v)
        {
            var result = new float[3];
            result[0] = v.X;
            result[1] = v.Y;
            result[2] = v.Z;
            return result;

        }

        /// <summary>
        /// Recast (x, y, z) becomes WoW (-z, -x, y), and ToRecast reverses it: (1, 2, 3) -&gt; (-3,
        /// -1, 2) -&gt; (1, 2, 3).
        /// </summary>
        public static float[] ToWoW(this float[] v)
        {
            try
            {
                return new[] {-v[2], -v[0], v[1]};
            }
            catch (Exception e)
            {
                Logging.WriteError("Vector3: ToWoW(float[] v): " + e, true);
            }
            // Reached when v is null or shorter than 3. This zero point cannot be told apart from
            // a real origin.
            return  new []{(float)0,(float)0,(float)0};
        }

        /// <summary>
        /// Convert WoW Coord to Recast Coord
        /// </summary>
        public static float[] ToRecast(this float[] v)
        {
            try
            {
                return new[] {-v[1], v[2], -v[0]};
            }
            catch (Exception e)
            {
                Logging.WriteError("Vector3: ToWow(v): " + e, true);
            }
            return  new []{(float)0,(float)0,(float)0};
        }

        /// <summary>
        /// Convert Recast Coord to WoW Coord
        /// </summary>
        public static Vector3 ToWoW(this Vector3 v)
        {
            try
            {
                // Only the coordinates go to the new point; Action is not copied from v.
                return new Vector3(-v.Z, -v.X, v.Y);
            }
            catch (Exception e)
            {
                Logging.WriteError("Vector3: ToWoW(Vector3 v) " + e, true);
            }
            return new Vector3();
        }

        /// <summary>
        /// Convert WoW Coord to Recast Coord
        /// </summary>
        public static Vector3 ToRecast(this Vector3 v)
        {
            // There is no try here, unlike ToWoW, so a null v throws to the caller.
            return new Vector3(-v.Y, v.Z, -v.X);
        }

        /// <summary>
        /// Get destination from a to b with the distance
        /// From http://stackoverflow.com/questions/31382018/how-to-get-a-point-that-is-x-meters-away-from-another-point
        /// </summary>
        public static Vector3 GetPostion2DOfLineByDistance(Vector3 a, Vector3 b, float distance)
        {
            try
            {
                // The same 2D point would mean dividing by a zero length below, which gives NaN.
                if (a.X == b.X && a.Y == b.Y)
                    return a;

                float dx = (b.X - a.X);
                float dy = (b.Y - a.Y);
                // For a (0, 0), b (3, 4) and distance 2, the length is 5 and the result is (1.2,
                // 1.6). A distance above the length goes past b, and a negative one goes behind a.
                float extrapolatedDistance = (float)Math.Sqrt(dx * dx + dy * dy);

                float xLocation = a.X + dx * distance / extrapolatedDistance;
                float yLocation = a.Y + dy * distance / extrapolatedDistance;

                // Z is not interpolated; the higher of the two is kept.
                return new Vector3(xLocation,yLocation,Math.Max(a.Z,b.Z)); // Mixed with Z unuseful, but we keep
            }
            catch (Exception ex)
            {
                Logging.WriteError("PathFinder: GetPostionOfLineByDistance: " + ex, true);
            }

            return new Vector3();
        }

        #endregion
    }
}
