/*
 * Party categories as numbered constants: home is 1, instance is 2.
 */
namespace wManager.Wow.Enums
{
    public enum PartyCategoryType
    {
        LE_PARTY_CATEGORY_HOME = 1,
        LE_PARTY_CATEGORY_INSTANCE = 2,
    }
}
