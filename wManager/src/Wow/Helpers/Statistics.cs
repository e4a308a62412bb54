namespace wManager.Wow.Helpers
{
    /// <summary>
    /// What the bot has done since it started: nodes farmed, units killed, corpses looted.
    /// </summary>
    public static class Statistics
    {
        public static int Farms;
        public static int Kills;
        public static int Loots;
    }
}
