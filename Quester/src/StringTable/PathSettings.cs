namespace StringTable
{
    /// <summary>
    /// The quest tools' hidden strings, by number (one table under three names). Declaration only:
    /// the table is not part of the code, so each string is null.
    /// </summary>
    internal static class PathSettings
    {
        internal static string nJ3oP6TQ2a(int id)
        {
            return null;
        }

        internal static string Get(int id)
        {
            return nJ3oP6TQ2a(id);
        }

        internal static string GetString(int id)
        {
            return nJ3oP6TQ2a(id);
        }
    }
}
