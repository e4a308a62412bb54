/*
 * Holds a native compact heightfield pointer, whose memory is freed only when Delete is called.
 */
namespace RecastLayer
{
	public unsafe class CompactHeightfield
	{
		rcCompactHeightfield* _chf;

		public CompactHeightfield(rcCompactHeightfield* chf)
		{
			this._chf = chf;
		}

		public rcCompactHeightfield* GetNativeObject()
		{
			return _chf;
		}

		public void Delete()
		{
			NativeMethods.rcFreeCompactHeightfield(_chf);
		}
	}
}
