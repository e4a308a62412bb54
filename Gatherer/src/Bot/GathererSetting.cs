using System;
using robotManager.Helpful;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;

namespace Gatherer.Bot
{
    /// <summary>
    /// Per-character options of the gatherer. ProfileName is a profile of
    /// Profiles\GathererProfiles\.
    /// </summary>
    [Serializable]
    public class GathererSetting : Settings
    {
        public string ProfileName;
        public bool PathingReverseDirection;
        public bool MountAllTime;
        public bool DisableAttackBeforeAttacked;
        public bool RandomisePath;
        public double RandomiseDistanceMax;

        public bool Save()
        {
            try
            {
                return base.Save(AdviserFilePathAndName("GathererSetting", ObjectManager.Me.Name + "." + Usefuls.RealmName));
            }
            catch (Exception e)
            {
                Logging.WriteError("GathererSetting > Save(): " + e, true);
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
                if (System.IO.File.Exists(AdviserFilePathAndName("GathererSetting", ObjectManager.Me.Name + "." + Usefuls.RealmName)))
                {
                    CurrentSetting = Load<GathererSetting>(AdviserFilePathAndName("GathererSetting", ObjectManager.Me.Name + "." + Usefuls.RealmName));
                    return true;
                }
                CurrentSetting = new GathererSetting();
            }
            catch (Exception e)
            {
                Logging.WriteError("GathererSetting > Load(): " + e, true);
            }
            return false;
        }

        private static GathererSetting _currentSetting;

        /// <summary>
        /// Loaded on first use: the settings panel reads it, and this part's bot is not here to
        /// load it first.
        /// </summary>
        public static GathererSetting CurrentSetting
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
