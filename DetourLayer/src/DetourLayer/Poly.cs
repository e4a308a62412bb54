/*
 * Wraps a native dtPoly pointer and decodes its fields. Reads and writes go straight to polygon
 * memory, so Flags and Disable change the polygon inside its tile. The packed area-and-type byte
 * is split using the bit constants below.
 */
using System;
using RecastLayer;

namespace DetourLayer
{
    public unsafe class Poly
    {
		public static ushort NullIndex = 0xffff;

        const int DT_VERTS_PER_POLYGON = 6;
        const int DT_AREA_MASK = 0x3f;
        const int DT_POLYAREA_BITS = 6;

        dtPoly* _poly;

        public Poly(dtPoly* poly)
        {
            _poly = poly;
        }

        /// <summary>
        /// index must be below DT_VERTS_PER_POLYGON, and neither this accessor nor GetNeighbor
        /// checks it.
        /// </summary>
        public ushort GetVertice(int index)
        {
            return _poly->verts[index];
        }

        public ushort GetNeighbor(int index)
        {
            return _poly->neis[index];
        }

        public uint FirstLink
        {
            get {
                return _poly->firstLink;
            }
        }

        /// <summary>
        /// Copies all six slots whatever VerticeCount is.
        /// </summary>
        public ushort[] Vertices
        {
            get
            {
                ushort[] verts = new ushort[DT_VERTS_PER_POLYGON];
                for (int i = 0; i < DT_VERTS_PER_POLYGON; i++)
                {
                    verts[i] = _poly->verts[i];
                }
                return verts;
            }
        }

        public ushort[] Neis
        {
            get
            {

                ushort[] neis = new ushort[DT_VERTS_PER_POLYGON];
                for (int i = 0; i < DT_VERTS_PER_POLYGON; i++)
                {
                    neis[i] = _poly->neis[i];
                }
                return neis;
            }
        }


        /// <summary>
        /// Has the same effect as setting Flags to zero.
        /// </summary>
        public void Disable()
        {
            _poly->flags = 0;
        }

        public PolyFlag Flags
        {
            get
            {
                return (PolyFlag)_poly->flags;
            }
            set
            {
                _poly->flags = (ushort)value;
            }
        }

        public byte VerticeCount
        {
            get
            {
                return _poly->vertCount;
            }
        }

        public byte AreaAndType
        {
            get
            {
                return _poly->areaAndtype;
            }
        }

        /// <summary>
        /// Takes the low six bits. For areaAndtype 0x47 the area is 7, and Type reads 0x47 &gt;&gt;
        /// 6 = 1.
        /// </summary>
        public PolyArea Area
        {
            get
            {
                return (PolyArea)(_poly->areaAndtype & DT_AREA_MASK);
            }
        }

        public PolyType Type
        {
            get
            {
                return (PolyType)(_poly->areaAndtype >> DT_POLYAREA_BITS);
            }
        }
    }
}
