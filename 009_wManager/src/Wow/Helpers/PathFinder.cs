namespace wManager.Wow.Helpers
{
    public static class PathFinder
    {
        /// <summary>
        /// Prepares the path finder for the current continent.
        /// </summary>
        public static void InitPather()
        {
        }
    }
}
