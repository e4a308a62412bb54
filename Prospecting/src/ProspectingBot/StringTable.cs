namespace ProspectingBot
{
    /// <summary>
    /// The product's hidden strings, by number. Declaration only: the table is not part of the
    /// code, so each string is null.
    /// </summary>
    internal static class StringTable
    {
        internal static string APY0c0X5F(int id)
        {
            return null;
        }
    }
}
