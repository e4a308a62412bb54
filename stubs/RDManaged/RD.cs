// Stand-in for the maker's native navmesh library (a Recast/Detour wrapper that cannot load here):
// only what the program calls.
namespace RDManaged
{
    public class RD
    {
        /// <summary>
        /// The kinds of area a blackspot marks on the navmesh.
        /// </summary>
        public enum PolyArea
        {
            Danger,
            BigDanger,
            Ground,
            Detection,
        }
    }
}
