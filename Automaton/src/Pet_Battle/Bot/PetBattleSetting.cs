using System;
using System.Collections.Generic;
using robotManager.Helpful;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;

namespace Pet_Battle.Bot
{
    /// <summary>
    /// The pet-battle options of the character (another product's settings, read by Automaton),
    /// per character and realm.
    /// </summary>
    [Serializable]
    public class PetBattleSetting : Settings
    {
        public bool ReviveOne;
        public bool CaptureAllPets;
        public bool CaptureIDontHavePets;
        public bool CaptureRarePets = true;
        public bool DontFight;
        public bool AutoChooseBestPet;
        public string LuaHook = "";
        public List<string> AbilitiesBlackListed = new List<string>();

        /// <summary>
        /// Rebuilt on every access from the current character's name and realm, so Save and Load
        /// always use the file of whoever is logged in at that moment.
        /// </summary>
        private static string FilePath => AdviserFilePathAndName("PetBattleSetting", ObjectManager.Me.Name + "." + Usefuls.RealmName);

        public bool Save()
        {
            try
            {
                return base.Save(FilePath);
            }
            catch (Exception e)
            {
                Logging.WriteError("PetBattleSetting > Save(): " + e, true);
                // Any failure is logged and turned into false; it is never thrown to the caller.
                return false;
            }
        }

        /// <summary>
        /// True when the file was read; without one, CurrentSetting holds the defaults.
        /// </summary>
        public static bool Load()
        {
            try
            {
                if (System.IO.File.Exists(FilePath))
                {
                    CurrentSetting = Load<PetBattleSetting>(FilePath);
                    return true;
                }
                // With no file, these are the defaults, so CaptureRarePets starts true and the
                // rest start false or empty. On an exception, CurrentSetting keeps its earlier
                // value, which is null before any successful Load.
                CurrentSetting = new PetBattleSetting();
            }
            catch (Exception e)
            {
                Logging.WriteError("PetBattleSetting > Load(): " + e, true);
            }
            return false;
        }

        public static PetBattleSetting CurrentSetting { get; set; }
    }
}
