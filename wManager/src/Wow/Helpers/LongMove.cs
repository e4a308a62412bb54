namespace wManager.Wow.Helpers
{
    /// <summary>
    /// A move over a long way, during which harvesting may be skipped (HarvestDuringLongMove).
    /// </summary>
    public static class LongMove
    {
        public static bool IsLongMove;
    }
}
