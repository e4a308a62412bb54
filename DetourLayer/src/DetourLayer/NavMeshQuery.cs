/*
 * Owns a native query object that is freed on Dispose or finalization. Initialize must run before
 * the query is used. It binds the query to a NavMesh's native pointer and keeps the managed
 * NavMesh reachable for as long as the query is. The callback is only stored.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using RecastLayer;

namespace DetourLayer
{
    public unsafe class NavMeshQuery : IDisposable
    {
        dtNavMeshQuery* _query;
        dtNavMesh* _mesh;

        NavMesh _managedMesh;
        NavMeshQueryCallback _callback;

        public NavMeshQuery()
        {
            _query = NativeMethods.dtAllocNavMeshQuery();
            _callback = null;
        }

        public NavMeshQuery( NavMeshQueryCallback callback )
        {
            _query = NativeMethods.dtAllocNavMeshQuery();
            _callback = callback;
        }

        ~NavMeshQuery()
        {
            Dispose(false);
        }

        /// <summary>
        /// The status from the native init is returned as cast, so callers must check it
        /// themselves.
        /// </summary>
        public DetourStatus Initialize(NavMesh mesh, int maxNodes)
        {
            _managedMesh = mesh;
            _mesh = mesh.GetNativeObject();
            return (DetourStatus)NativeMethods.dtNavMeshQuery_init(_query, mesh.GetNativeObject(), maxNodes);
        }

        /// <summary>
        /// Computes the signed shoelace area on the XZ plane, reading vertices three floats apart
        /// and ignoring Y. The square (0,0),(1,0),(1,1),(0,1) in X,Z gives 1, the reverse order
        /// gives -1, and nv 0 gives 0.
        /// </summary>
        public float Fix_GetXZArea(float* verts, int nv)
        {
            float area = 0;
            for (int i = 0, j = nv - 1; i < nv; j = i++)
            {
                float* vi = &verts[i * 3];
                float* vj = &verts[j * 3];
                area += (vj[0] * vi[2] - vj[2] * vi[0]);
            }
            return area * 0.5f;
        }
        [HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The query is freed on both paths, once.
			if (_query != null)
			{
				NativeMethods.dtFreeNavMeshQuery(_query);
				_query = null;
			}
		}
        public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
    }
}
