/*
 * Wraps a dtNavMeshParams block in one of two modes. The parameterless constructor allocates a
 * fixed-size native block that the wrapper owns. The pointer constructor borrows memory owned
 * elsewhere, such as the block NavMesh.Parameter passes in. Properties read and write the block
 * directly, and only an owning wrapper frees it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DetourLayer
{
    public unsafe class NavMeshParams : IDisposable
    {
        bool _ownReference;
        dtNavMeshParams* _params;

        /// <summary>
        /// operator_new does not initialize the block, so every field must be set before it is read
        /// or passed on.
        /// </summary>
        public NavMeshParams()
        {
            _params = (dtNavMeshParams*)NativeMethods.operator_new(28u);
            _ownReference = true;
        }

        /// <summary>
        /// _ownReference stays false here, so Dispose never frees borrowed memory.
        /// </summary>
        public NavMeshParams(dtNavMeshParams *pParams)
        {
            _params = pParams;
        }

        ~NavMeshParams()
        {
            Dispose(false);
        }

        /// <summary>
        /// The getter returns a new copy. The setter reads value[0] to value[2], so it needs an
        /// array of at least three elements.
        /// </summary>
        public float[] Origin
        {
            get {
                float[] x = new float[3];
                x[0] = _params->origin[0]; x[1] = _params->origin[1]; x[2] = _params->origin[2];

                return x;
            }
            set {
                _params->origin[0] = value[0]; _params->origin[1] = value[1]; _params->origin[2] = value[2];
            }
        }

        public float TileWidth
        {
            get { 
                return _params->tileWidth;
            }
            set {
                _params->tileWidth = value;
            }
        }

        public float TileHeight
        {
            get { 
                return _params->tileHeight;
            }
            set {
                _params->tileHeight = value;
            }
        }

        public int MaxTiles
        {
            get { 
                return _params->maxTiles;
            }
            set {
                _params->maxTiles = value;
            }
        }

        public int MaxPolygons
        {
            get { 
                return _params->maxPolys;
            }
            set {
                _params->maxPolys = value;
            }
        }

        [HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
            // An owned block is freed once, on explicit Dispose or from the finalizer.
            if (_ownReference)
            {
                NativeMethods.operator_delete(_params);
                _ownReference = false;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
