using System;
using robotManager.Helpful;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;

namespace Fisherbot.Bot
{
    /// <summary>
    /// Per-character options of the fisher. FishSchoolProfil is a profile of Profiles\Fisherbot\,
    /// FisherbotPoolName the fishing pole's name.
    /// </summary>
    [Serializable]
    public class FisherbotSetting : Settings
    {
        public bool UseLure;
        public string LureName;
        public bool FishSchool;
        public string FishSchoolProfil;
        public bool PrecisionMode;
        public string FisherbotPoolName;
        public string WeaponName;

        public bool Save()
        {
            try
            {
                return base.Save(AdviserFilePathAndName("FisherbotSetting", ObjectManager.Me.Name + "." + Usefuls.RealmName));
            }
            catch (Exception e)
            {
                Logging.WriteError("FisherbotSetting > Save(): " + e, true);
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
                if (System.IO.File.Exists(AdviserFilePathAndName("FisherbotSetting", ObjectManager.Me.Name + "." + Usefuls.RealmName)))
                {
                    CurrentSetting = Load<FisherbotSetting>(AdviserFilePathAndName("FisherbotSetting", ObjectManager.Me.Name + "." + Usefuls.RealmName));
                    return true;
                }
                CurrentSetting = new FisherbotSetting();
            }
            catch (Exception e)
            {
                Logging.WriteError("FisherbotSetting > Load(): " + e, true);
            }
            return false;
        }

        private static FisherbotSetting _currentSetting;

        /// <summary>
        /// Loaded on first use: the settings panel reads it, and this part's bot is not here to
        /// load it first.
        /// </summary>
        public static FisherbotSetting CurrentSetting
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
}
