namespace wManager
{
    /// <summary>
    /// Texts of wManager's messages, in the chosen language.
    /// </summary>
    internal static class Local
    {
        internal static string Error
        {
            get { return robotManager.Translate.Get("Error: "); }
        }

        internal static string ScriptError
        {
            get { return robotManager.Translate.Get("The script cannot run:"); }
        }
    }
}
