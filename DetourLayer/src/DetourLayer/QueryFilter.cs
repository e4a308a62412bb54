/*
 * Owns a native dtQueryFilter constructed in place inside a raw block and released on Dispose or
 * finalization. The flag and area-cost accessors read and write that memory directly, and
 * GetNativeObject exposes the pointer for native calls.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace DetourLayer
{
    public unsafe class QueryFilter : IDisposable
    {
        dtQueryFilter* _filter;

        /// <summary>
        /// If the native constructor throws, constructed stays false and the finally block deletes
        /// the raw block so it does not leak. A null allocation leaves _filter null.
        /// </summary>
        public QueryFilter()
        {
            dtQueryFilter* pFilter = (dtQueryFilter*)NativeMethods.operator_new(260);
            bool constructed = false;
            dtQueryFilter* result;
            try
            {
                if (pFilter != null)
                {
                    result = NativeMethods.dtQueryFilter_ctor(pFilter);
                    constructed = true;
                }
                else
                {
                    result = null;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    NativeMethods.operator_delete((void*)pFilter);
                }
            }
            _filter = result;
        }

        ~QueryFilter()
        {
            Dispose(false);
        }

        public ushort ExcludeFlags
        {
            get { return _filter->_excludeFlags; }
            set { _filter->_excludeFlags = value; }
        }

        public ushort IncludeFlags
        {
            get { return _filter->_including;}
            set { _filter->_including = value; }
        }

        /// <summary>
        /// area indexes the native cost array directly, here and in SetAreaCost, so it must be
        /// within the array's bounds.
        /// </summary>
        public float GetAreaCost(int area)
        {
            return _filter->_navAreaCosts[area];
        }

        public void SetAreaCost(int area, float cost)
        {
            _filter->_navAreaCosts[area] = cost;
        }

        /// <summary>
        /// The pointer is null after Dispose.
        /// </summary>
        public dtQueryFilter* GetNativeObject()
        {
            return _filter;
        }

        [HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Memory is freed on both paths, once; Dispose() then suppresses finalization. No native
			// destructor runs before the delete.
			if (_filter != null)
			{
				NativeMethods.operator_delete((void*)_filter);
				_filter = null;
			}
		}
        public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
