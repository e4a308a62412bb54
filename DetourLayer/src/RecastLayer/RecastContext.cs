/*
 * Drives Recast build steps through a native build context. Each step casts the context pointer to
 * rcContext* and forwards to the matching native function. Data passes from step to step:
 * heightfield filters, then a CompactHeightfield, a ContourSet, a PolyMesh and a PolyMeshDetail,
 * each consumed by a later step. The methods that create output allocate it natively before the
 * call and wrap it in the out parameter whatever the result, so the caller must Delete it even
 * when the method returns false.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace RecastLayer
{
    public unsafe partial class RecastContext : IDisposable
    {
        NativeBuildContext* _context;

        /// <summary>
        /// Frees the native context when Dispose was not called.
        /// </summary>
        ~RecastContext()
        {
            Dispose(false);
        }

        /// <summary>
        /// Stores the managed handler in a handle slot at a fixed byte offset inside the native
        /// context. It then fetches the handler back and logs one Warning message through it, so
        /// the handler receives output as soon as it is set.
        /// </summary>
        public void SetContextHandler(BuildContext context)
        {
            BuildContextHandle* handle = (BuildContextHandle*)((byte*)_context + 8);
            NativeMethods.SetBuildContext(handle, context);
            NativeMethods.GetBuildContext(handle).Log(LogCategory.Warning, "Handler registered");
        }

        /// <summary>
        /// The three filter methods change the heightfield in place and return nothing.
        /// </summary>
        public void FilterLowHangingWalkableObstacles(int walkableClimb, Heightfield solid)
        {
            NativeMethods.rcFilterLowHangingWalkableObstacles((rcContext*)_context,
                                                              walkableClimb,
                                                              solid.GetNativeObject());
        }

        public void FilterLedgeSpans(int walkableHeight, int walkableClimb, Heightfield solid)
        {
            NativeMethods.rcFilterLedgeSpans((rcContext*)_context, walkableHeight, walkableClimb, solid.GetNativeObject());
        }

        public void FilterWalkableLowHeightSpans(int walkableHeight, Heightfield solid)
        {
            NativeMethods.rcFilterWalkableLowHeightSpans((rcContext*)_context, walkableHeight, solid.GetNativeObject());

        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool BuildCompactHeightfield(int walkableHeight, int walkableClimb, Heightfield hf, out CompactHeightfield chf)
        {
            rcCompactHeightfield *chfNative = NativeMethods.rcAllocCompactHeightfield();
            bool result = NativeMethods.rcBuildCompactHeightfield((rcContext*)_context, 
                walkableHeight, walkableClimb, hf.GetNativeObject(), chfNative);
            chf = new CompactHeightfield( chfNative);
            return result;

        }

        /// <summary>
        /// Erosion, median filtering, distance field and region building all modify chf in place
        /// and return the native success flag.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ErodeWalkableArea(int radius, CompactHeightfield chf)
        {
            return NativeMethods.rcErodeWalkableArea((rcContext*)_context, radius, chf.GetNativeObject());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool MedianFilterWalkableArea(CompactHeightfield chf)
        {
            return NativeMethods.rcMedianFilterWalkableArea((rcContext*)_context, chf.GetNativeObject());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool BuildDistanceField(CompactHeightfield chf)
        {
            return NativeMethods.rcBuildDistanceField((rcContext*)_context, chf.GetNativeObject());
        }


        [return: MarshalAs(UnmanagedType.U1)]
        public bool BuildRegions(CompactHeightfield chf, int borderSize, int minRegionArea, int mergeRegionArea)
        {
            return NativeMethods.rcBuildRegions((rcContext*)_context, chf.GetNativeObject(),
                borderSize, minRegionArea, mergeRegionArea);
        }

        /// <summary>
        /// Takes the same arguments as BuildRegions but calls the monotone native variant.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool BuildRegionsMonotone(CompactHeightfield chf, int borderSize, int minRegionArea, int mergeRegionArea)
        {
            return NativeMethods.rcBuildRegionsMonotone((rcContext*)_context, chf.GetNativeObject(),
                borderSize, minRegionArea, mergeRegionArea);
        }

        /// <summary>
        /// maxError and maxEdgeLen go straight to rcBuildContours along with a fixed final argument
        /// of 1.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool BuildContours(CompactHeightfield chf, float maxError, int maxEdgeLen, out ContourSet cset)
        {
            rcContourSet* cSetNative = NativeMethods.rcAllocContourSet();
            bool result = NativeMethods.rcBuildContours((rcContext*)_context, chf.GetNativeObject(), maxError, 
                maxEdgeLen, cSetNative, 1);
            cset = new ContourSet(cSetNative);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool BuildPolyMesh(ContourSet cset, int nvp, out PolyMesh mesh)
        {
            rcPolyMesh* polymeshNative = NativeMethods.rcAllocPolyMesh();
            bool result = NativeMethods.rcBuildPolyMesh((rcContext*)_context, cset.GetNativeObject(),
                nvp, polymeshNative);

            mesh = new PolyMesh(polymeshNative);

            return result;
        }

        /// <summary>
        /// Reads both the polygon mesh and the compact heightfield, so neither may be deleted
        /// before this step.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool BuildPolyMeshDetail(PolyMesh mesh, CompactHeightfield chf, 
            float sampleDist, float sampleMaxError, out PolyMeshDetail dmesh)
        {
            rcPolyMeshDetail* nDmesh = NativeMethods.rcAllocPolyMeshDetail();
            bool result = NativeMethods.rcBuildPolyMeshDetail((rcContext*)_context, mesh.GetNativeObject(),
                chf.GetNativeObject(), sampleDist, sampleMaxError, nDmesh);
            dmesh = new PolyMeshDetail(nDmesh);
            return result;
        }

        [HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(
			[MarshalAs(UnmanagedType.U1)]
			bool disposing)
		{
			// Both paths free the context, once; Dispose() then suppresses finalization.
			if (_context != null)
			{
				FreeNativeContext();
				_context = null;
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
