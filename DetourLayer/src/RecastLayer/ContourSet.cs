/*
 * Holds a native contour set pointer, freed only by an explicit Delete call.
 */
namespace RecastLayer
{
	public unsafe class ContourSet
	{
		private rcContourSet* _cset;

		public ContourSet(rcContourSet* cset)
		{
			_cset = cset;
		}

		public rcContourSet* GetNativeObject()
		{
			return _cset;
		}

		public void Delete()
		{
			NativeMethods.rcFreeContourSet(_cset);
		}
	}
}
