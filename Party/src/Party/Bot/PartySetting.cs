/*
 * Holds the bot's per-character options (healer mode, follow distance, follow target name) and
 * persists them through the Settings base class. Load reads a file whose name is built from the
 * current character's name and realm, then stores either the loaded object or fresh defaults in
 * the static CurrentSetting. Save writes the current instance under the same name. Load must run
 * before anything reads CurrentSetting, because the launcher and the follow state dereference it
 * directly.
 */
using robotManager.Helpful;
using System.Runtime.CompilerServices;
using wManager.Wow.ObjectManager;

namespace Party.Bot
{
    /// <summary>
    /// Serializable so the base class can write and read its fields.
    /// </summary>
    [System.Serializable]
    public class PartySetting : Settings
    {
        private float _followDistance;

        private string _followName;

        /// <summary>
        /// The shared instance the rest of the bot reads; it stays null until Load assigns it.
        /// </summary>
        private static PartySetting _currentSetting;

        private bool _healBot;

        public static PartySetting CurrentSetting
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _currentSetting;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _currentSetting = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Save()
        {
            try
            {
                // The file name combines the character name and the realm, so each character on
                // each realm keeps its own settings.
                return Save(AdviserFilePathAndName(StringTable.v2yAPv0Ev(362), ObjectManager.Me.Name + StringTable.v2yAPv0Ev(376) + wManager.Wow.Helpers.Usefuls.RealmName));
            }
            catch (System.Exception arg)
            {
                Logging.WriteError(StringTable.v2yAPv0Ev(382) + arg, true);
                // Failures are logged and reported as false rather than thrown to the caller.
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Load()
        {
            try
            {
                // The path is built the same way here and in Save; changing the pattern in only
                // one place stops saved settings from being found.
                if (System.IO.File.Exists(AdviserFilePathAndName(StringTable.v2yAPv0Ev(362), ObjectManager.Me.Name + StringTable.v2yAPv0Ev(376) + wManager.Wow.Helpers.Usefuls.RealmName)))
                {
                    CurrentSetting = Load<PartySetting>(AdviserFilePathAndName(StringTable.v2yAPv0Ev(362), ObjectManager.Me.Name + StringTable.v2yAPv0Ev(376) + wManager.Wow.Helpers.Usefuls.RealmName));
                    return true;
                }
                // With no file, defaults are used but Load still returns false, so false means
                // either "no saved file" or "an error occurred".
                CurrentSetting = new PartySetting();
            }
            catch (System.Exception arg)
            {
                // If the exception comes before any assignment, CurrentSetting keeps its previous
                // value, which may be null.
                Logging.WriteError(StringTable.v2yAPv0Ev(432) + arg, true);
            }
            return false;
        }

        /// <summary>
        /// Read by StartBot: when true, the launcher leaves out the state that reacts to being
        /// attacked.
        /// </summary>
        [System.ComponentModel.DisplayName("Healer")]
        [System.ComponentModel.Category("Main")]
        [System.ComponentModel.Description("Healer (disable combat attack, need special fight class)")]
        public bool HealBot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _healBot;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _healBot = value;
            }
        }

        /// <summary>
        /// The follow state compares this against both the target's distance and how far the target
        /// moved since the last move order; an unset value is 0.
        /// </summary>
        [System.ComponentModel.Description("Follow Distance of group leader")]
        [System.ComponentModel.DisplayName("Follow Distance")]
        [System.ComponentModel.Category("Main")]
        public float FollowDistance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _followDistance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _followDistance = value;
            }
        }

        /// <summary>
        /// When blank or whitespace, the follow state follows the home party leader instead; name
        /// matching is case-insensitive.
        /// </summary>
        [System.ComponentModel.DisplayName("Follow Player name")]
        [System.ComponentModel.Category("Main")]
        [System.ComponentModel.Description("Follow by player name (empty is you want follow group leader")]
        public string FollowName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _followName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _followName = value;
            }
        }

    }
}
