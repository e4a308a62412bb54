/*
 * Declares a byte-sized GUID sub-type whose only member is None, zero.
 */
using wManager.Wow.Enums;

namespace wManager.Wow.Enums
{
    public enum GuidSubType : byte
    {
        None = 0,
    }
}
