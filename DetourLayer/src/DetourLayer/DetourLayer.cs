/*
 * Wraps a native navmesh-creation parameter struct behind managed properties, and declares the
 * enums and callback interfaces the navigation and build layers share. Scalar properties read and
 * write the struct's fields directly, and the bounds properties copy three floats in or out. Each
 * array setter frees the buffer the struct already points to, allocates a new one with
 * operator_new, copies the elements and stores the address back as an int field. Each array setter
 * also overwrites a count field, and several setters share one count, so the order of assignment
 * decides the final counts.
 */
using System;
using RecastLayer;
namespace DetourLayer
{
    public class NavMeshCreateParams
    {
        /// <summary>
        /// Every property dereferences this pointer with no null check, so it must point to a live
        /// struct before any member is used.
        /// </summary>
        private unsafe dtNavMeshCreateParams* _params;

        /// <summary>
        /// Returns the same pointer the properties write through, so native code sees every value
        /// set here.
        /// </summary>
        public unsafe dtNavMeshCreateParams* GetNativeObject()
        {
            return _params;
        }

        /// <summary>
        /// Releases only the struct through operator_delete and leaves _params holding the old
        /// address, so the object must not be used after this call.
        /// </summary>
        public unsafe void Delete()
        {
            NativeMethods.operator_delete(_params);
        }
        /// <summary>
        /// The Vertices setter also writes this count, so a later Vertices assignment replaces a
        /// value set here.
        /// </summary>
        public unsafe int VerticeCount
        {
            get { return _params->FieldVerticeCount; }
            set { _params->FieldVerticeCount = value; }
        }
        /// <summary>
        /// Polygons, PolygonFlags, PolygonAreas and DetailMeshes each overwrite this count.
        /// DetailMeshes uses its length divided by 4, so 8 entries give 2 polygons.
        /// </summary>
        public unsafe int PolygonCount
        {
            get { return _params->FieldPolygonCount; }
            set { _params->FieldPolygonCount = value; }
        }
        /// <summary>
        /// Polygons divides its length by twice this value. With 6 here, 24 entries give 24 / 12 =
        /// 2 polygons; at zero or below, Polygons leaves PolygonCount unchanged.
        /// </summary>
        public unsafe int VerticesPerPolygon
        {
            get { return _params->FieldVerticesPerPolygon; }
            set { _params->FieldVerticesPerPolygon = value; }
        }
        /// <summary>
        /// DetailTriangles overwrites this with its byte length divided by 4.
        /// </summary>
        public unsafe int DetailTriangleCount
        {
            get { return _params->FieldDetailTriangleCount; }
            set { _params->FieldDetailTriangleCount = value; }
        }
        /// <summary>
        /// DetailVertices overwrites this with its length divided by 3, so 12 floats give 4
        /// vertices.
        /// </summary>
        public unsafe int DetailVerticeCount
        {
            get { return _params->FieldDetailVerticeCount; }
            set { _params->FieldDetailVerticeCount = value; }
        }
        /// <summary>
        /// Six setters overwrite this count: OffMeshConVertices with its length divided by 6, and
        /// the Radii, Flags, Areas, Direction and UserId setters with their plain length. The one
        /// assigned last decides the value.
        /// </summary>
        public unsafe int OffMeshConCount
        {
            get { return _params->FieldOffMeshConCount; }
            set { _params->FieldOffMeshConCount = value; }
        }
        public unsafe int UserId
        {
            get { return _params->FieldUserId; }
            set { _params->FieldUserId = value; }
        }
        public unsafe int TileX
        {
            get { return _params->FieldTileX; }
            set { _params->FieldTileX = value; }
        }
        public unsafe int TileY
        {
            get { return _params->FieldTileY; }
            set { _params->FieldTileY = value; }
        }
        public unsafe int TileSize
        {
            get { return _params->FieldTileSize; }
            set { _params->FieldTileSize = value; }
        }
        public unsafe float WalkableHeight
        {
            get { return _params->FieldWalkableHeight; }
            set { _params->FieldWalkableHeight = value; }
        }
        public unsafe float WalkableRadius
        {
            get { return _params->FieldWalkableRadius; }
            set { _params->FieldWalkableRadius = value; }
        }
        public unsafe float WalkableClimb
        {
            get { return _params->FieldWalkableClimb; }
            set { _params->FieldWalkableClimb = value; }
        }
        public unsafe float CellSize
        {
            get { return _params->FieldCellSize; }
            set { _params->FieldCellSize = value; }
        }
        public unsafe float CellHeight
        {
            get { return _params->FieldCellHeight; }
            set { _params->FieldCellHeight = value; }
        }
        /// <summary>
        /// The getter returns a new three-element array, so editing that array does not change the
        /// native struct. The setter reads only the first three entries and throws
        /// IndexOutOfRangeException for a shorter array.
        /// </summary>
        public unsafe float[] BMax
        {
            get {
                float[] result = new float[3];
                result[0] = _params->FieldBMax0;
                result[1] = _params->FieldBMax1;
                result[2] = _params->FieldBMax2;
                return result;
            }
            set {
                _params->FieldBMax0 = value[0];
                _params->FieldBMax1 = value[1];
                _params->FieldBMax2 = value[2];
            }
        }
        /// <summary>
        /// Same layout and copy rules as BMax: three separate float fields, read into a fresh array
        /// and written from indexes 0 to 2.
        /// </summary>
        public unsafe float[] BMin
        {
            get {
                float[] result = new float[3];
                result[0] = _params->FieldBMin0;
                result[1] = _params->FieldBMin1;
                result[2] = _params->FieldBMin2;
                return result;
            }
            set {
                _params->FieldBMin0 = value[0];
                _params->FieldBMin1 = value[1];
                _params->FieldBMin2 = value[2];
            }
        }
        public unsafe ushort[] Vertices
        {
            set
            {
                // Vertices are flat x,y,z triples, so 9 values give 3 vertices.
                _params->FieldVerticeCount = value.Length / 3;
                int i;
                // A nonzero field is treated as a buffer this setter owns and is freed before
                // replacement. Zero means nothing is allocated yet.
                if (_params->FieldVertices != 0)
                {
                    NativeMethods.operator_delete(_params->FieldVertices);
                }
                uint num = (uint)value.Length;
                uint num2;
                // Byte size is the element count times 2 for ushort. Lengths above 2147483647
                // would overflow the shift, so the size is pinned to uint.MaxValue. For example, 9
                // elements request 18 bytes.
                if (num <= 2147483647u)
                {
                    num2 = num << 1;
                }
                else
                {
                    num2 = uint.MaxValue;
                }
                ushort* ptr = (ushort*)NativeMethods.operator_new(num2);
                i = 0;
                // An empty array requests a zero-byte block, copies nothing and leaves the count
                // at 0.
                if (0 < value.Length)
                {
                    do
                    {
                        ptr[i] = value[i];
                        i++;
                    }
                    while (i < value.Length);
                }
                // The native struct keeps addresses as int fields, so the pointer is cast before
                // it is stored.
                _params->FieldVertices = (int)ptr;
            }
        }
        public unsafe ushort[] Polygons
        {
            set
            {
                // Polygons, PolygonFlags and PolygonAreas all write the same polygon count from
                // their own array, so whichever of them is set last decides PolygonCount. This
                // array holds two entries (vertex, neighbour) per vertex slot of each polygon, so it
                // gives the count only once VerticesPerPolygon is set.
                if (_params->FieldVerticesPerPolygon > 0)
                {
                    _params->FieldPolygonCount = value.Length / (_params->FieldVerticesPerPolygon * 2);
                }
                int i;
                // Follows the same free, allocate, copy and store sequence as Vertices, here on
                // the polygon buffer.
                uint num = (uint)_params->FieldPolygons;
                if (num != 0u)
                {
                    NativeMethods.operator_delete(num);
                }
                uint num2 = (uint)value.Length;
                uint num3;
                if (num2 <= 2147483647u)
                {
                    // Two bytes per ushort, e.g. 24 entries give 48 bytes.
                    num3 = num2 << 1;
                }
                else
                {
                    num3 = uint.MaxValue;
                }
                ushort* ptr = (ushort*)NativeMethods.operator_new(num3);
                i = 0;
                if (0 < value.Length)
                {
                    do
                    {
                        ptr[i] = value[i];
                        i++;
                    }
                    while (i < value.Length);
                }
                _params->FieldPolygons = (int)ptr;
            }
        }
        /// <summary>
        /// One flag per polygon, so the array length becomes PolygonCount directly.
        /// </summary>
        public unsafe ushort[] PolygonFlags
        {
            set
            {
                _params->FieldPolygonCount = value.Length;
                int i;
                uint num = (uint)_params->FieldPolygonFlags;
                if (num != 0u)
                {
                    NativeMethods.operator_delete(num);
                }
                uint num2 = (uint)value.Length;
                uint num3;
                if (num2 <= 2147483647u)
                {
                    num3 = num2 << 1;
                }
                else
                {
                    num3 = uint.MaxValue;
                }
                ushort* ptr = (ushort*)NativeMethods.operator_new(num3);
                i = 0;
                if (0 < value.Length)
                {
                    do
                    {
                        ptr[i] = value[i];
                        i++;
                    }
                    while (i < value.Length);
                }
                _params->FieldPolygonFlags = (int)ptr;
            }
        }
        /// <summary>
        /// One area byte per polygon. The byte buffer size equals the array length with no scaling.
        /// </summary>
        public unsafe byte[] PolygonAreas
        {
            set
            {
                _params->FieldPolygonCount = value.Length;
                int i;
                uint num = (uint)_params->FieldPolygonAreas;
                if (num != 0u)
                {
                    NativeMethods.operator_delete(num);
                }
                byte* ptr = (byte*)NativeMethods.operator_new((uint)value.Length);
                i = 0;
                if (0 < value.Length)
                {
                    do
                    {
                        ptr[i] = value[i];
                        i++;
                    }
                    while (i < value.Length);
                }
                _params->FieldPolygonAreas = (int)ptr;
            }
        }
        /// <summary>
        /// Four uint values per polygon, so PolygonCount is length / 4 and any remainder is
        /// dropped, e.g. 10 entries give 2.
        /// </summary>
        public unsafe uint[] DetailMeshes
        {
            set
            {
                _params->FieldPolygonCount = value.Length / 4;
                int i;
                uint num = (uint)_params->FieldDetailMeshes;
                if (num != 0u)
                {
                    NativeMethods.operator_delete(num);
                }
                uint num2 = (uint)value.Length;
                uint num3;
                // A uint is 4 bytes. 1073741823 is the largest length whose shift by 2 still fits
                // in uint; longer lengths request uint.MaxValue.
                if (num2 <= 1073741823u)
                {
                    num3 = num2 << 2;
                }
                else
                {
                    num3 = uint.MaxValue;
                }
                uint* ptr = (uint*)NativeMethods.operator_new(num3);
                i = 0;
                if (0 < value.Length)
                {
                    do
                    {
                        ptr[i] = value[i];
                        i++;
                    }
                    while (i < value.Length);
                }
                _params->FieldDetailMeshes = (int)ptr;
            }
        }
        /// <summary>
        /// Detail vertices are x,y,z float triples. The count is length / 3 and the buffer takes 4
        /// bytes per float.
        /// </summary>
        public unsafe float[] DetailVertices
        {
            set
            {
                _params->FieldDetailVerticeCount = value.Length / 3;
                int i;
                uint num = (uint)_params->FieldDetailVertices;
                if (num != 0u)
                {
                    NativeMethods.operator_delete(num);
                }
                uint num2 = (uint)value.Length;
                uint num3;
                if (num2 <= 1073741823u)
                {
                    num3 = num2 << 2;
                }
                else
                {
                    num3 = uint.MaxValue;
                }
                float* ptr = (float*)NativeMethods.operator_new(num3);
                i = 0;
                if (0 < value.Length)
                {
                    do
                    {
                        ptr[i] = value[i];
                        i++;
                    }
                    while (i < value.Length);
                }
                _params->FieldDetailVertices = (int)ptr;
            }
        }
        /// <summary>
        /// Copies the bytes one for one into a buffer of exactly value.Length bytes.
        /// </summary>
        public unsafe byte[] DetailTriangles
        {
            set
            {
                // Detail triangles are counted four bytes each (three vertex indices and a flags
                // byte), so 16 bytes give 4 triangles.
                _params->FieldDetailTriangleCount = value.Length / 4;
                int i;
                uint num = (uint)_params->FieldDetailTriangles;
                if (num != 0u)
                {
                    NativeMethods.operator_delete(num);
                }
                byte* ptr = (byte*)NativeMethods.operator_new((uint)value.Length);
                i = 0;
                if (0 < value.Length)
                {
                    do
                    {
                        ptr[i] = value[i];
                        i++;
                    }
                    while (i < value.Length);
                }
                _params->FieldDetailTriangles = (int)ptr;
            }
        }
        /// <summary>
        /// Six floats per connection, so 12 floats give OffMeshConCount 2. The buffer takes 4 bytes
        /// per float, e.g. 48 bytes.
        /// </summary>
        public unsafe float[] OffMeshConVertices
        {
            set
            {
                _params->FieldOffMeshConCount = value.Length / 6;
                int i;
                uint num = (uint)_params->FieldOffMeshConVertices;
                if (num != 0u)
                {
                    NativeMethods.operator_delete(num);
                }
                uint num2 = (uint)value.Length;
                uint num3;
                if (num2 <= 1073741823u)
                {
                    num3 = num2 << 2;
                }
                else
                {
                    num3 = uint.MaxValue;
                }
                float* ptr = (float*)NativeMethods.operator_new(num3);
                i = 0;
                if (0 < value.Length)
                {
                    do
                    {
                        ptr[i] = value[i];
                        i++;
                    }
                    while (i < value.Length);
                }
                _params->FieldOffMeshConVertices = (int)ptr;
            }
        }
        /// <summary>
        /// One radius per connection, so the count equals the array length.
        /// </summary>
        public unsafe float[] OffMeshConRadii
        {
            set
            {
                _params->FieldOffMeshConCount = value.Length;
                int i;
                uint num = (uint)_params->FieldOffMeshConRadii;
                if (num != 0u)
                {
                    NativeMethods.operator_delete(num);
                }
                uint num2 = (uint)value.Length;
                uint num3;
                if (num2 <= 1073741823u)
                {
                    num3 = num2 << 2;
                }
                else
                {
                    num3 = uint.MaxValue;
                }
                float* ptr = (float*)NativeMethods.operator_new(num3);
                i = 0;
                if (0 < value.Length)
                {
                    do
                    {
                        ptr[i] = value[i];
                        i++;
                    }
                    while (i < value.Length);
                }
                _params->FieldOffMeshConRadii = (int)ptr;
            }
        }
        /// <summary>
        /// One ushort flag per connection, allocated at 2 bytes each.
        /// </summary>
        public unsafe ushort[] OffMeshConFlags
        {
            set
            {
                _params->FieldOffMeshConCount = value.Length;
                int i;
                uint num = (uint)_params->FieldOffMeshConFlags;
                if (num != 0u)
                {
                    NativeMethods.operator_delete(num);
                }
                uint num2 = (uint)value.Length;
                uint num3;
                if (num2 <= 2147483647u)
                {
                    num3 = num2 << 1;
                }
                else
                {
                    num3 = uint.MaxValue;
                }
                ushort* ptr = (ushort*)NativeMethods.operator_new(num3);
                i = 0;
                if (0 < value.Length)
                {
                    do
                    {
                        ptr[i] = value[i];
                        i++;
                    }
                    while (i < value.Length);
                }
                _params->FieldOffMeshConFlags = (int)ptr;
            }
        }
        /// <summary>
        /// One area byte per connection, so the byte size equals the length.
        /// </summary>
        public unsafe byte[] OffMeshConAreas
        {
            set
            {
                _params->FieldOffMeshConCount = value.Length;
                int i;
                uint num = (uint)_params->FieldOffMeshConAreas;
                if (num != 0u)
                {
                    NativeMethods.operator_delete(num);
                }
                byte* ptr = (byte*)NativeMethods.operator_new((uint)value.Length);
                i = 0;
                if (0 < value.Length)
                {
                    do
                    {
                        ptr[i] = value[i];
                        i++;
                    }
                    while (i < value.Length);
                }
                _params->FieldOffMeshConAreas = (int)ptr;
            }
        }
        /// <summary>
        /// One direction byte per connection. Like the other off-mesh setters, it resets
        /// OffMeshConCount to its own length.
        /// </summary>
        public unsafe byte[] OffMeshConDirection
        {
            set
            {
                _params->FieldOffMeshConCount = value.Length;
                int i;
                uint num = (uint)_params->FieldOffMeshConDirection;
                if (num != 0u)
                {
                    NativeMethods.operator_delete(num);
                }
                byte* ptr = (byte*)NativeMethods.operator_new((uint)value.Length);
                i = 0;
                if (0 < value.Length)
                {
                    do
                    {
                        ptr[i] = value[i];
                        i++;
                    }
                    while (i < value.Length);
                }
                _params->FieldOffMeshConDirection = (int)ptr;
            }
        }
        /// <summary>
        /// One uint per connection, allocated at 4 bytes each under the same 1073741823 clamp as
        /// the other uint and float buffers.
        /// </summary>
        public unsafe uint[] OffMeshConUserId
        {
            set
            {
                _params->FieldOffMeshConCount = value.Length;
                int i;
                uint num = (uint)_params->FieldOffMeshConUserId;
                if (num != 0u)
                {
                    NativeMethods.operator_delete(num);
                }
                uint num2 = (uint)value.Length;
                uint num3;
                if (num2 <= 1073741823u)
                {
                    num3 = num2 << 2;
                }
                else
                {
                    num3 = uint.MaxValue;
                }
                uint* ptr = (uint*)NativeMethods.operator_new(num3);
                i = 0;
                if (0 < value.Length)
                {
                    do
                    {
                        ptr[i] = value[i];
                        i++;
                    }
                    while (i < value.Length);
                }
                _params->FieldOffMeshConUserId = (int)ptr;
            }
        }
    }
    public class Detour
    {
    }
}
namespace DetourLayer
{
    public enum ConnectionType
    {
        BiDirectional = 1,
        OneWay = 0
    }

    /// <summary>
    /// The top bits carry the overall outcome (Success, Failure, InProgress) and the low bits carry
    /// detail, so values combine. For example, Failure | InvalidParam is 2147483656, and
    /// HasFlag(Failure) tests it.
    /// </summary>
    [Flags]
    public enum DetourStatus : uint
    {
        PartialResult = 64u,
        OutOfNodes = 32u,
        BufferTooSmall = 16u,
        InvalidParam = 8u,
        OutOfMemory = 4u,
        WrongVersion = 2u,
        WrongMagic = 1u,
        InProgress = 536870912u,
        Success = 1073741824u,
        Failure = 2147483648u
    }

    /// <summary>
    /// Implementations receive two callbacks: PathfinderUpdate with a float array and Log with
    /// text.
    /// </summary>
    public interface NavMeshQueryCallback
    {
        #region Methods

        void PathfinderUpdate(float[] best);
        void Log(string text);
        #endregion Methods
    }

    public enum PolyType
    {
        OffMeshConnection = 1,
        Ground = 0
    }

    /// <summary>
    /// Bits combine, so a point that both starts and ends a path has the value 3.
    /// </summary>
    [Flags]
    public enum StraightPathFlag
    {
        OffMeshConnection = 4,
        End = 2,
        Start = 1
    }

    [Flags]
    public enum TileFlag
    {
        TileFreeData = 1
    }
}
namespace RecastLayer
{
    using System;

    /// <summary>
    /// Callers pass a LogCategory with each Log message and a TimerLabel to StartTimer and
    /// StopTimer.
    /// </summary>
    public interface BuildContext
    {
        void ResetLog();
        void Log(LogCategory category, string message);
        void ResetTimers();
        void StartTimer(TimerLabel label);
        void StopTimer(TimerLabel label);
    }

    public enum LogCategory
    {
        Error = 3,
        Warning = 2,
        Progress = 1
    }

    public enum PolyArea
    {
        Danger = 4,
        Road = 3,
        Water = 2,
        Terrain = 1
    }

    /// <summary>
    /// Bit flags that combine per polygon, e.g. Walk | Swim is 3.
    /// </summary>
    [Flags]
    public enum PolyFlag
    {
        FlightMaster = 4,
        Swim = 2,
        Walk = 1
    }

    /// <summary>
    /// Values are declared out of numeric order, but each of 0 through 25 appears exactly once, so
    /// any numbering added later must not reuse them.
    /// </summary>
    public enum TimerLabel
    {
        FilterWalkable = 8,
        FilterBorder = 7,
        BuildContoursSimplify = 6,
        BuildContoursTrace = 5,
        BuildContours = 4,
        BuildCompactHeightfield = 3,
        RasterizeTriangles = 2,
        Temp = 1,
        Total = 0,
        MergePolymeshDetail = 25,
        BuildPolymeshDetail = 24,
        BuildRegionsFilter = 23,
        BuildRegionsFlood = 22,
        BuildRegionsExpand = 21,
        BuildRegionsWatershed = 20,
        BuildRegions = 19,
        BuildDistanceFieldBlur = 18,
        BuildDistanceFieldDist = 17,
        BuildDistanceField = 16,
        MarkConvexPolyArea = 15,
        MarkBoxArea = 14,
        ErodeArea = 13,
        MergePolymesh = 12,
        BuildPolymesh = 11,
        FilterLowObstacles = 10,
        MedianArea = 9
    }
}
