// Stand-in for the game client: its collision test along a line. The world is flat and open:
// only the ground, at GroundZ, is in the way.
namespace MemoryRobot
{
    internal partial class Game
    {
        /// <summary>
        /// True when the line between the two points (3 floats each) goes under the ground and the
        /// flags ask for the ground.
        /// </summary>
        private bool Intersect(uint start, uint end, uint flags)
        {
            return (flags & Layout.HitTestGround) != 0 && (ReadFloat(start + 8) < World.GroundZ || ReadFloat(end + 8) < World.GroundZ);
        }
    }
}
