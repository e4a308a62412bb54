/*
 * Holds the program-wide settings as one lazily loaded shared instance, read from and written to a
 * file named Global.xml in the startup folder. The static constructor creates the lock before any
 * static member can run. CurrentSetting loads the instance on first access, and Save and Load take
 * the same lock, so only one of them touches the file at a time.
 */
using robotManager.Helpful;
using System;
using System.Windows.Forms;
namespace robotManager
{
    public partial class robotManagerGlobalSetting : robotManager.Helpful.Settings
    {
        public bool normalCb = true;
        public bool fightCb = true;
        public bool ErrorCb = true;

        static robotManagerGlobalSetting()
        {
            _lock = new object();
            Elaifoduleicu();
        }

        public static robotManagerGlobalSetting CurrentSetting
        {
            get
            {
                // Load takes this same lock again; a C# lock is reentrant on the same thread, so
                // the nested call does not deadlock.
                lock (_lock)
                {
                    if (_instance == null)
                    {
                        robotManagerGlobalSetting.Load();
                    }
                }
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        public static string FilePath
        {
            get
            {
                return Application.StartupPath + "/" + "Global.xml";
            }
        }

        public bool Save()
        {
            lock (_lock)
            {
                try
                {
                    return this.Save(robotManagerGlobalSetting.FilePath);
                }
                catch (Exception e)
                {
                    Logging.WriteError("JSONSettings > Save(): " + e, true);
                    // A failed save shows up only as false and a log entry, because the exception
                    // never reaches the caller.
                    return false;
                }
            }
        }

        public static bool Load()
        {
            lock (_lock)
            {
                try
                {
                    if (System.IO.File.Exists(robotManagerGlobalSetting.FilePath))
                    {
                        robotManagerGlobalSetting._instance = robotManagerGlobalSetting.Load<robotManagerGlobalSetting>(robotManagerGlobalSetting.FilePath);
                        return true;
                    }
                    else
                    {
                        // A missing file is treated as a first run: a default instance is stamped
                        // with the current time and kept in memory without being written. False is
                        // returned because nothing was read.
                        _instance = new robotManagerGlobalSetting();
                        _instance.InstallDateTime = System.DateTime.Now;
                    }
                }
                catch (Exception e)
                {
                    // If reading throws, the assignment above never happens and _instance keeps
                    // its previous value, so CurrentSetting can return null when the first load
                    // fails.
                    Logging.WriteError("JSONSettings > Load(): " + e, true);
                }
                return false;
            }
        }
    }
}
