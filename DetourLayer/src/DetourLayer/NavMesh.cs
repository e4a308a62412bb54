/*
 * Owns a native dtNavMesh that is allocated at construction and freed on Dispose or finalization.
 * Tiles are looked up by grid coordinates through native calls and wrapped in MeshTile objects
 * that share the mesh pointer. GetNativeObject hands the raw pointer to NavMeshQuery. Polygon
 * references are unpacked in managed code using bit widths stored in the native mesh. Dispose sets
 * the pointer to null, so no member may be used afterwards.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using RecastLayer;

namespace DetourLayer
{
    public unsafe partial class NavMesh : IDisposable
    {
        dtNavMesh* _mesh;

        public NavMesh()
        {
            _mesh = NativeMethods.dtAllocNavMesh();
        }

        ~NavMesh()
        {
            Dispose(false);
        }

        public dtNavMesh* GetNativeObject()
        {
            return _mesh;
        }

        public int MaxTiles
        {
            get
            {
                return NativeMethods.dtNavMeshGetMaxTiles(_mesh);
            }
        }

        /// <summary>
        /// A reference packs salt, tile and polygon fields from high bits to low. With _polyBits
        /// 16, _tileBits 10 and _saltBits 6, reference 0x0C050007 decodes to index 7 here, tile 5
        /// in DecodePolyTile and salt 3 in DecodePolySalt.
        /// </summary>
        public int DecodePolyIndex(uint reference)
        {
            return( (1 << _mesh->_polyBits) - 1) & (int)reference;
        }

        public int DecodePolySalt(uint reference)
        {
            return (int)(reference >> (_mesh->_polyBits + _mesh->_tileBits)) & (( 1 << _mesh->_saltBits) - 1);
        }

        public int DecodePolyTile(uint reference)
        {
            return (int)(reference >> _mesh->_polyBits) & ((1 << _mesh->_tileBits) - 1 );
        }

        public MeshTile GetTile(int x, int y)
        {
            dtMeshTile* tile = NativeMethods.dtNavMeshGetTileAt(_mesh, x, y);
            if( tile != null )
            {
                return new MeshTile(tile, _mesh);
            }
            return null;
        }

        public uint GetTileReference(int x, int y)
        {
            return NativeMethods.dtNavMeshGetTileRefAt(_mesh, x, y);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool HasTileAt(int x, int y)
        {
            dtMeshTile* tile = NativeMethods.dtNavMeshGetTileAt(_mesh, x, y);
            return tile != null && tile->header != null;
        }

        /// <summary>
        /// Derives the box from mesh parameters alone. With origin X 10, tileWidth 32 and tX 2, X
        /// spans 74 to 106, and Z uses tileHeight and tY the same way. Both Y values are origin Y,
        /// so the box is flat and says nothing about the tile's height.
        /// </summary>
        public void GetTileBBox(int tX, int tY, out float[] bmin, out float[] bmax)
        {
            bmin = new float[3]; bmax = new float[3];
            dtNavMeshParams* pMParams = NativeMethods.dtNavMeshGetParams(_mesh);

            double minX = pMParams->origin[0]
                                        + (pMParams->tileWidth * tX);
            double minZ = pMParams->origin[2]
                                        + (pMParams->tileHeight * tY);

            bmin[0] = (float)(minX);
            bmin[1] = pMParams->origin[1];
            bmin[2] = (float)(minZ);

            double maxX = pMParams->origin[0] + (double)(pMParams->tileWidth * (float)(tX + 1));
            double maxZ = pMParams->origin[2] + (double)(pMParams->tileHeight * (float)(tY + 1));
            bmax[0] = (float)maxX;
            bmax[1] = pMParams->origin[1];
            bmax[2] = (float)maxZ;
        }

        /// <summary>
        /// Copies the managed bytes into a block from operator_new, because the native init takes a
        /// native buffer rather than a managed array.
        /// </summary>
        public DetourStatus Initialize(byte[] data)
        {
            // With TileFreeData the native mesh takes ownership of the buffer and frees it;
            // it must not be deleted here, even when init fails.
            byte* pData = (byte*)NativeMethods.operator_new((uint)data.Length);
            System.IntPtr ptr = new System.IntPtr(pData);
            Marshal.Copy(data, 0, ptr, data.Length);

            return (DetourStatus)NativeMethods.dtNavMeshInit(_mesh, pData, data.Length, (int)TileFlag.TileFreeData);

            // no deletion. navmesh owns memory!
        }

        public DetourStatus AddTile(byte[] data, out MeshTile tile)
        {
            return this.AddTile(data, 0, out tile);
        }

        /// <summary>
        /// Each read wraps the pointer the mesh returns in a new non-owning NavMeshParams. Setters
        /// on it therefore write through that pointer, and disposing it frees nothing.
        /// </summary>
        public NavMeshParams Parameter
        {
            get
            {
                return new NavMeshParams(NativeMethods.dtNavMeshGetParams(_mesh));
            }
        }

        [HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The native mesh is freed on both paths, once; Dispose() then suppresses finalization.
			if (_mesh != null)
			{
				NativeMethods.dtFreeNavMesh(_mesh);
				_mesh = null;
			}
		}
        public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
