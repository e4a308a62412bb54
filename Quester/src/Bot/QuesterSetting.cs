using System;
using System.Collections.Generic;
using robotManager.Helpful;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;

namespace Quester.Bot
{
    /// <summary>
    /// Per-character options of the quester: the steps the user skips in each profile.
    /// </summary>
    [Serializable]
    public class QuesterSetting : Settings
    {
        public List<ProfileUserSettings> ProfilesUserSettings = new List<ProfileUserSettings>();

        public bool Save()
        {
            try
            {
                return base.Save(AdviserFilePathAndName("QuesterSetting", ObjectManager.Me.Name + "." + Usefuls.RealmName));
            }
            catch (Exception e)
            {
                Logging.WriteError("QuesterSetting > Save(): " + e, true);
                return false;
            }
        }

        /// <summary>
        /// True when an existing file was read; with no file, defaults are installed.
        /// </summary>
        public static bool Load()
        {
            try
            {
                if (System.IO.File.Exists(AdviserFilePathAndName("QuesterSetting", ObjectManager.Me.Name + "." + Usefuls.RealmName)))
                {
                    CurrentSetting = Load<QuesterSetting>(AdviserFilePathAndName("QuesterSetting", ObjectManager.Me.Name + "." + Usefuls.RealmName));
                    return true;
                }
                CurrentSetting = new QuesterSetting();
            }
            catch (Exception e)
            {
                Logging.WriteError("QuesterSetting > Load(): " + e, true);
            }
            return false;
        }

        private static QuesterSetting _currentSetting;

        /// <summary>
        /// Loaded on first use: the step-skip dialog reads it, and the quester bot is not here to
        /// load it first.
        /// </summary>
        public static QuesterSetting CurrentSetting
        {
            get
            {
                if (_currentSetting == null)
                    Load();
                return _currentSetting;
            }
            set { _currentSetting = value; }
        }
    }

    /// <summary>
    /// The steps (indexes in the profile's QuestsSorted) skipped in one profile, by its path
    /// relative to Profiles\.
    /// </summary>
    [Serializable]
    public class ProfileUserSettings
    {
        public string ProfilePath = string.Empty;
        public List<int> SkipSteps = new List<int>();
    }
}
