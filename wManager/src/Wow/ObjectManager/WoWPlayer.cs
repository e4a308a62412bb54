/*
 * Unit wrapper for player objects; it adds nothing to WoWUnit.
 */
namespace wManager.Wow.ObjectManager
{
    public class WoWPlayer : WoWUnit
    {
        public WoWPlayer(uint address)
            : base(address)
        {
        }
    }
}
