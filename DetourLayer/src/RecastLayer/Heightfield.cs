/*
 * Holds a native heightfield pointer that the RecastContext filter calls modify. Its memory is
 * freed only by Delete.
 */
namespace RecastLayer
{
    public unsafe class Heightfield
    {
        rcHeightfield* _heightfield;

        public Heightfield(rcHeightfield* hf)
        {
            _heightfield = hf;
        }

        public rcHeightfield* GetNativeObject()
        {
            return _heightfield;
        }

        public void Delete()
        {
            NativeMethods.rcFreeHeightField(_heightfield);
        }
    }
}
