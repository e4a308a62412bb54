using System;
using robotManager.Helpful;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;

namespace Automaton.Bot
{
    /// <summary>
    /// Per-character options. A fresh instance has every switch off and both distances at 0, so
    /// StartBot refuses to run until an activity is enabled.
    /// </summary>
    [Serializable]
    public class AutomatonSetting : Settings
    {
        public bool Gather;
        public bool KillMobs;
        public bool AttackMobsForExperience;
        public bool PetBattle;
        public bool UseFlyingMount;
        public int MaxDistanceFromStartPosition;
        public int HeightFlight;
        public bool BlackListWhereIAmDead;
        public bool DisableAttackBeforeAttacked;

        public bool Save()
        {
            try
            {
                // The file is keyed on character name and realm, so each character on each realm
                // keeps its own options. Any error is logged and reported as false instead of
                // thrown.
                return base.Save(AdviserFilePathAndName("AutomatonSetting",
                    ObjectManager.Me.Name + "." + Usefuls.RealmName));
            }
            catch (Exception e)
            {
                Logging.WriteError("AutomatonSetting > Save(): " + e, true);
                return false;
            }
        }

        /// <summary>
        /// Returns true only when an existing file was read. With no file, defaults are installed
        /// and false is returned. On error, CurrentSetting keeps what it held before, which may be
        /// null.
        /// </summary>
        public static bool Load()
        {
            try
            {
                if (
                    System.IO.File.Exists(
                        Settings.AdviserFilePathAndName("AutomatonSetting",
                            ObjectManager.Me.Name + "." + Usefuls.RealmName)))
                {
                    CurrentSetting =
                        Settings.Load<AutomatonSetting>(AdviserFilePathAndName("AutomatonSetting",
                            ObjectManager.Me.Name + "." + Usefuls.RealmName));
                    return true;
                }
                CurrentSetting = new AutomatonSetting();
            }
            catch (Exception e)
            {
                Logging.WriteError("AutomatonSetting > Load(): " + e, true);
            }
            return false;
        }

        public static AutomatonSetting CurrentSetting { get; set; }
    }
}
