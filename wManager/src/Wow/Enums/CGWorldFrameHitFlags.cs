/*
 * Defines bit flags, joined with bitwise or, that choose what an intersection test against the
 * world may hit; the last five members are preset masks built from the single bits.
 */
using System;

namespace wManager.Wow.Enums
{
    /// <summary>
    /// Provides bunch of possible flags for the intersection check on the world state.
    /// </summary>
    [Flags]
    public enum CGWorldFrameHitFlags : uint
    {
        HitTestNothing              = 0,

        HitTestBoundingModels       = 0x00000001,

        HitTestSpellLoS             = 0x00000010,

        HitTestWMO                  = 0x00000010,

        HitTestWMONoCam             = 0x00000040,

        HitTestUnknown2             = 0x00000080,

        HitTestGround               = 0x00000100,

        HitTestLiquid               = 0x00010000,

        HitTestLiquid2              = 0x00020000,

        HitTestMovableObjects       = 0x00100000,

        HitTestUnknown3             = 0x00200000,

        HitTestUnknown4             = 0x00400000,

        /// <summary>
        /// 0x151 plus 0x100000: the HitTestAllWhitoutLiquid bits together with
        /// HitTestMovableObjects.
        /// </summary>
        HitTestLOS                  = 0x100151,

        /// <summary>
        /// 0x100 | 0x10 | 0x1, which is ground, the 0x10 bit and bounding models.
        /// </summary>
        HitTestGroundAndStructures  = 0x111,

        /// <summary>
        /// HitTestAllWhitoutLiquid, 0x151, with both liquid bits 0x10000 and 0x20000 added.
        /// </summary>
        HitTestAll                  = 0x30151,

        HitTestAllWhitoutLiquid     = 0x000151,

        /// <summary>
        /// Both liquid bits, so HitTestAll equals HitTestAllWhitoutLiquid | HitTestWater.
        /// </summary>
        HitTestWater                = 0x30000
    }
}
