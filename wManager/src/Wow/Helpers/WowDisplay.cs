namespace wManager.Wow.Helpers
{
    /// <summary>
    /// The game's window.
    /// </summary>
    public static class WowDisplay
    {
        public static bool IsWindowed
        {
            get { return CVar.GetCVar("gxWindow") == 1; }
        }
    }
}
