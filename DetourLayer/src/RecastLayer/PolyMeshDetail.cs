/*
 * Holds a native detail mesh pointer, freed only by an explicit Delete call.
 */
namespace RecastLayer
{
	public unsafe class PolyMeshDetail
	{
		private rcPolyMeshDetail* _pmd;

		public PolyMeshDetail(rcPolyMeshDetail* pmd)
		{
			_pmd = pmd;
		}

		public rcPolyMeshDetail* GetNativeObject()
		{
			return _pmd;
		}

		public void Delete()
		{
			NativeMethods.rcFreePolyMeshDetail(_pmd);
		}
	}
}
