/*
 * Maps battleground names to numeric ids that are neither consecutive nor in numeric order, so
 * code must compare against the named members rather than test ranges.
 */
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;

namespace wManager.Wow.Enums
{
    /// <summary>Holds the battleground ids.</summary>
    public enum BattleGroundID
    {
        /// <summary>Represents no battleground.</summary>
        None = 0,
        
        /// <summary>https://wow.gamepedia.com/Alterac_Valley</summary>
        AV = 1,
        
        /// <summary>https://wow.gamepedia.com/Warsong_Gulch</summary>
        WSG = 2,
        
        /// <summary>https://wow.gamepedia.com/Arathi_Basin</summary>
        AB = 3,
        
        /// <summary>Random battleground.</summary>
        RandomBattleground = 32,
        
        /// <summary>https://wow.gamepedia.com/Eye_of_the_Storm_(battleground)</summary>
        EotS = 7,
        
        /// <summary>https://wow.gamepedia.com/Strand_of_the_Ancients</summary>
        SotA = 9,

        /// <summary>https://wow.gamepedia.com/Isle_of_Conquest_(battleground)</summary>
        IoC = 30,

        /// <summary>https://wow.gamepedia.com/Gilneas_battlegrounds#Battle_for_Gilneas</summary>
        BfG = 120,
        /// <summary>
        /// These four members have no summary, and their values, like BfG and RandomBattleground,
        /// lie far above the lower ids.
        /// </summary>
        TP = 108,
        SM = 708,
        ToK = 699,
        DG  = 754
    }
}
