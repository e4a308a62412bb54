namespace Party
{
    /// <summary>
    /// The product's hidden strings, by number. Declaration only: the table is not part of the
    /// code, so each string is null.
    /// </summary>
    internal static class StringTable
    {
        internal static string v2yAPv0Ev(int id)
        {
            return null;
        }
    }
}
