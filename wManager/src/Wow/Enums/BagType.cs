/*
 * Lists the kinds of bag; every value except Unspecified is its own single bit, from 1 up to 4096.
 */
namespace wManager.Wow.Enums
{
    /// <summary>The kind of a bag.</summary>
    public enum BagType
    {
        /// <summary>
        /// Zero, the value with no bit set.
        /// </summary>
        Unspecified = 0,
        Quiver = 1,
        AmmoPouch = 2,
        Soul = 4,
        Leatherworking = 8,
        Inscription = 16,
        Herb = 32,
        Enchanting = 64,
        Engineering = 128,
        Keyring = 256,
        Gem = 512,
        Mining = 1024,
        Unknown = 2048,
        Vanity = 4096
    }
}
