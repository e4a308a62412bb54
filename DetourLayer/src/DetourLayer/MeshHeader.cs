/*
 * Gives read-only access to a native dtMeshHeader through a held pointer. Each scalar property
 * dereferences the pointer when called, so it reports the header's current values and caches
 * nothing. The bounds properties copy three floats into a new managed array on each call. The
 * wrapper neither owns nor frees the header. MeshTile.Header creates one only after checking that
 * the tile and its header pointer are non-null.
 */
using System;

namespace DetourLayer
{
    public unsafe class MeshHeader
    {
        dtMeshHeader* _header;

        /// <summary>
        /// Every getter dereferences this pointer, so it must stay valid for as long as the wrapper
        /// is used.
        /// </summary>
        public MeshHeader(dtMeshHeader* header)
        {
            _header = header;
        }

        public int PolygonCount 
        {
            get {
                return _header->polyCount;
            }
        }

        public int MaxLinkCount
        {
            get
            {
                return _header->maxLinkCount;
            }
        }

        public int DetailMeshCount
        {
            get
            {
                return _header->detailMeshCount;
            }
        }

        public int DetailVerticeCount
        {
            get
            {
                return _header->detailVertCount;
            }
        }

        public int DetailTriangleCount
        {
            get
            {
                return _header->detailTriCount;
            }
        }

        public int BVNodeCount
        {
            get
            {
                return _header->bvNodeCount;
            }
        }

        public int OffMeshConCount
        {
            get
            {
                return _header->offMeshConCount;
            }
        }

        public int OffMeshBase
        {
            get
            {
                return _header->offMeshBase;
            }
        }

        /// <summary>
        /// The three walkable values are returned exactly as stored, with no unit conversion.
        /// </summary>
        public float WalkableHeight
        {
            get
            {
                return _header->walkableHeight;
            }
        }

        public float WalkableClimb
        {
            get
            {
                return _header->walkableClimb;
            }
        }

        public float WalkableRadius
        {
            get
            {
                return _header->walkableRadius;
            }
        }

        public float BVQuantFactor
        {
            get
            {
                return _header->bvQuantFactor;
            }
        }

        public int X
        {
            get
            {
                return _header->x;
            }
        }

        public int Y
        {
            get
            {
                return _header->y;
            }
        }

        public int UserId
        {
            get
            {
                return (int)_header->userId;
            }
        }

        public int VerticeCount
        {
            get
            {
                return _header->vertCount;
            }
        }

        public int Magic
        {
            get
            {
                return _header->magic;
            }
        }

        public int Version
        {
            get
            {
                return _header->version;
            }
        }

        /// <summary>
        /// Returns a fresh three-element copy on each call, so writing to the array leaves the
        /// native bounds untouched and two calls return distinct arrays.
        /// </summary>
        public float[] BMax
        {
            get
            {
                float[] x = new float[3];
                x[0] = _header->bmax[0];
                x[1] = _header->bmax[1];
                x[2] = _header->bmax[2];
                return x;
            }
        }

        /// <summary>
        /// Same copy behaviour as BMax, built with the Single alias of float.
        /// </summary>
        public float[] BMin
        {
            get
            {
                float[] x = new Single[3];
                x[0] = _header->bmin[0];
                x[1] = _header->bmin[1];
                x[2] = _header->bmin[2];
                return x;
            }
        }
    }
}
