/*
 * Declares an empty public class with no members.
 */
namespace RecastLayer
{
    public class Recast
    {
    }
}
