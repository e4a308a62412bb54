namespace wManager
{
    public static class Information
    {
        /// <summary>
        /// The program's name, as its global settings file is named.
        /// </summary>
        public static string BotName = "Bot";

        public static string WRobotVersion = "1.0.0";
    }
}
