namespace Resources
{
    /// <summary>
    /// The obfuscator's string table. Its strings are hidden and not in this repository: the table
    /// is never filled, so every offset gives null.
    /// </summary>
    internal static class StringTable
    {
        private static string[] _strings;

        internal static string wOUjwZRofS(int offset)
        {
            return _strings == null ? null : _strings[offset];
        }
    }
}

namespace AppInitializer
{
    /// <summary>
    /// The obfuscator's start-up call; its runtime is not in this repository.
    /// </summary>
    internal static class BootstrapHelper
    {
        internal static void GqS8jINzUrKM6()
        {
        }
    }
}
