/*
 * Exposes a native dtPolyDetail's base indices and counts as read-only uint properties, read on
 * each access. The counts are cast to uint.
 */
namespace DetourLayer
{
    public unsafe class PolyDetail
    {
        dtPolyDetail* _polyDetail;

        public PolyDetail(dtPolyDetail* polyDetail)
        {
            _polyDetail = polyDetail;
        }

        public uint VerticeBase
        {
            get { return _polyDetail->vertBase; }
        }

        public uint TriangleBase
        {
            get { return _polyDetail->triBase; }
        }

        public uint VerticeCount
        {
            get { return (uint)_polyDetail->vertCount; }
        }

        public uint TriangleCount
        {
            get { return (uint)_polyDetail->triCount; }
        }
    }
}
