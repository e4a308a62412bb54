using System;
using System.Windows.Forms;
using robotManager.Helpful;
using wManager;
using wManager.Wow.Memory;
using wManager.Wow.ObjectManager;

namespace OpenWindow
{
    /// <summary>
    /// Opens a window of the program by name, attached first to the game of the process id when
    /// one is given (the settings are the character's).
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length > 1 && WowMemory.Attach(Others.ParseInt(args[1])))
                Pulsator.Initialize();
            // An error in a window's handler is logged, and the window stays open.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (sender, e) => Logging.WriteError("OpenWindow: " + e.Exception, true);
            switch (args.Length > 0 ? args[0] : "")
            {
                case "GeneralSettings":
                    Application.Run(new GeneralSettings());
                    return 0;
                case "QuestTools":
                    Application.Run(new Quester.Profile.ProfilesCreator.QuestTools());
                    return 0;
                case "ProfileUserSettings" when args.Length > 2:
                    new Quester.ProfileUserSettingsForm(args[2]);
                    return 0;
                case "Zygor":
                    new Quester.Profile.Zygor.ZygorGuideConverter();
                    return 0;
                default:
                    Console.WriteLine("Usage: OpenWindow.exe GeneralSettings|QuestTools|Zygor [game process id]");
                    Console.WriteLine("       OpenWindow.exe ProfileUserSettings <game process id> <profile, relative to Profiles\\>");
                    return 1;
            }
        }
    }
}
