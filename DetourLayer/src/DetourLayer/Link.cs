/*
 * Wraps a pointer to a native dtLink and exposes its fields as read-only properties. Each property
 * reads native memory when it is called, so values follow later native changes and nothing is
 * copied at construction.
 */
namespace DetourLayer
{
    public unsafe class Link
    {
        public unsafe static uint NullLink = 0xffffffff;

        dtLink* _link;

        public Link(dtLink* link)
        {
            _link = link;
        }

        public uint Reference
        {
            get { return _link->reference; }
        }
        public uint Next
        {
            get { return _link->next; }
        }
        public byte Edge
        {
            get { return _link->edge; }
        }
        public byte Side
        {
            get { return _link->side; }
        }
        public byte BMin
        {
            get { return _link->bmin; }
        }
        public byte BMax
        {
            get { return _link->bmax; }
        }
    }
}
