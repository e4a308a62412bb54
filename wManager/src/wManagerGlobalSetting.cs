/*
 * Holds one shared set of bot settings, created on first use and stored as XML in a Settings
 * folder under the current directory. Reading CurrentSetting runs Load under a shared lock. Load
 * reads the existing file or, if none exists, creates the folder and saves a default instance.
 * Save and Load catch every exception, log it, and return false rather than throwing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace wManager
{
    [Serializable]
    public class wManagerGlobalSetting : robotManager.Helpful.Settings
    {
        private static wManagerGlobalSetting _currentSetting;

        public int WaitTimeToRelogSeconds;
        public bool CloseGameIfAdminRights;
        public double CloseIfCannotLoginWowMinutes = 2;
        public bool TopMost;
        public bool HideLuaError;
        public bool Remote;
        public bool NpcShow;
        public bool PlayersShow;
        public bool ObjectsShow;
        public bool ToTrayBar;
        public bool UseShortcuts = true;
        public string DriveLetter = string.Empty;

        public wManagerGlobalSetting()
        {
        }

        private static readonly object _locker = new object();

        /// <summary>
        /// Loads on first read, so this returns null only if Load failed before assigning. The
        /// nested locks taken inside Load and Save are allowed because the same thread may re-enter
        /// a C# lock.
        /// </summary>
        public static wManagerGlobalSetting CurrentSetting
        {
            get
            {
                lock (_locker)
                {
                    if (_currentSetting != null) return _currentSetting;
                    Load();
                    return _currentSetting;
                }
            }
            set { _currentSetting = value; }
        }

        /// <summary>
        /// Joins the current directory, the Settings subfolder and Information.BotName, so each bot
        /// name reads and writes its own XML file.
        /// </summary>
        public static string FilePath => robotManager.Helpful.Others.GetCurrentDirectory + @"\Settings\" +
                                         Information.BotName + ".xml";

        public bool Save()
        {
            lock (_locker)
            {
                try
                {
                    return Save(FilePath);
                }
                catch (Exception e)
                {
                    robotManager.Helpful.Logging.WriteError("Settings > Save: " + e, true);
                    return false;
                }
            }
        }

        public static bool Load()
        {
            lock (_locker)
            {
                try
                {
                    if (File.Exists(FilePath))
                    {
                        _currentSetting = robotManager.Helpful.Settings.Load<wManagerGlobalSetting>(FilePath);
                        return true;
                    }
                    // The folder is created before the default instance is saved so that the save
                    // has a directory to write into.
                    Directory.CreateDirectory(robotManager.Helpful.Others.GetCurrentDirectory + @"\Settings\");
                    _currentSetting = new wManagerGlobalSetting();
                    _currentSetting.Save();
                }
                catch (Exception e)
                {
                    robotManager.Helpful.Logging.WriteError("Settings > Load: " + e, true);
                }
                // Reached both after writing a fresh default file and after an error, so false
                // means no existing file was read.
                return false;
            }
        }

        public string WindowName = string.Empty;
        public string WRobotFileName = string.Empty;
        public string WRobotTmpFolderName = string.Empty;
        public string FullWowPath = @"{Your Wow Path}if setted";

        public int MaxFPS = 30;
        public int MaxLuaMemoryUsage = int.MaxValue;

        //ObjectsDetails   
        public bool MeShow = true;
        public bool TargetShow = true;
        public bool PathShow = true;
        public bool BlacklistShow = true;
        public bool LowFps = true;

        //Various
        public bool LowQuality = true;

        public string ByName = string.Empty;
    }
}
