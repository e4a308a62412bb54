/*
 * Wraps a native tile pointer together with its owning mesh pointer and hands out wrappers over
 * its polygons, off-mesh connections, links and header. These wrappers point straight into tile
 * memory, so writes through Poly or OffMeshConnection setters change the tile itself. The mesh
 * pointer is used only to build polygon references.
 */
using System;
using System.Runtime.InteropServices;



namespace DetourLayer
{
    public unsafe class MeshTile
    {
        dtMeshTile* _tile;
        dtNavMesh* _mesh;

        public MeshTile(dtMeshTile* tile, dtNavMesh* mesh)
        {
            _tile = tile; _mesh = mesh;
        }

        public OffMeshConnection GetOffMeshConnection(int index)
        {
            return new OffMeshConnection(&_tile->offMeshCons[index]);
        }

        public Poly GetPolygon(ushort index)
        {
            return new Poly(&_tile->polys[index]);
        }

        /// <summary>
        /// ORs the index into the base reference the native mesh reports for this tile.
        /// NavMesh.DecodePolyIndex reverses this by masking the low _polyBits bits.
        /// </summary>
        public uint GetPolygonRef(ushort index)
        {
            return NativeMethods.dtNavMeshGetPolyRefBase(_mesh, _tile) | index;
        }

        public TileFlag Flags
        {
            get
            {
                return (TileFlag)_tile->flags;
            }
        }

        public MeshHeader Header
        {
            get
            {
                if (_tile == null || _tile->header == null)
                    return null;
                return new MeshHeader(_tile->header);
            }
        }

        public uint Salt
        {
            get
            {
                return _tile->salt;
            }
        }

        public int DataSize
        {
            get
            {
                return _tile->dataSize;
            }
        }

        public bool IsValid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return _tile != null && _tile->header != null;
            }
        }

        /// <summary>
        /// Returns null when the tile has no link array. Otherwise index is added to the array
        /// pointer without a range check, so it must be below the tile's link count.
        /// </summary>
        public Link GetLink(uint index)
        {
            dtLink* linksOffset = _tile->links;
            if( linksOffset == null )
            {
                return null;
            }

            return new Link(linksOffset
                            + index );
        }
    }
}
