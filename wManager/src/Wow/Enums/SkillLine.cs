/*
 * Each member's value is the id itself, so casting an id read from the game gives the named skill,
 * and casting back gives the id.
 */
namespace wManager.Wow.Enums
{
    /// <summary>The game's skill line ids: professions and riding.</summary>
    public enum SkillLine
    {
        FirstAid = 129,
        Blacksmithing = 164,
        Leatherworking = 165,
        Alchemy = 171,
        Herbalism = 182,
        Cooking = 185,
        Mining = 186,
        Tailoring = 197,
        Engineering = 202,
        Enchanting = 333,
        Fishing = 356,
        Skinning = 393,
        Jewelcrafting = 755,
        Riding = 762,
        Inscription = 773,
    }
}
