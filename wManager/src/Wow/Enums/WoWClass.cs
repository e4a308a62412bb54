/*
 * Player classes by numeric id, from None at 0 through Druid at 11, one class per value.
 */
namespace wManager.Wow.Enums
{
    public enum WoWClass
    {
        None = 0,
        Warrior = 1,
        Paladin = 2,
        Hunter = 3,
        Rogue = 4,
        Priest = 5,
        DeathKnight = 6,
        Shaman = 7,
        Mage = 8,
        Warlock = 9,
        Monk = 10,
        Druid = 11,
    }
}
