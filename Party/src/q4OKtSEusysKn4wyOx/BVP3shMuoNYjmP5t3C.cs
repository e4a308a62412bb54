namespace q4OKtSEusysKn4wyOx
{
    /// <summary>
    /// The product's hidden strings, by number. Declaration only: the table is not part of the
    /// code, so each string is null.
    /// </summary>
    internal static class BVP3shMuoNYjmP5t3C
    {
        internal static string v2yAPv0Ev(int id)
        {
            return null;
        }
    }
}
