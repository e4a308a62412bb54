namespace wManager
{
    /// <summary>
    /// The program's hidden strings, by number. Declaration only: the table is not part of the
    /// code, so each string is null.
    /// </summary>
    internal static class StringLookup
    {
        internal static string tu(int id)
        {
            return null;
        }
    }
}
