/*
 * Saves the client's current values of several console variables, then runs embedded Lua files on
 * a background thread to apply the bot's client configuration; ResetConfigWow later writes the
 * saved values back. The saved fields start at -1 and reset writes back only values of zero or
 * more, so a reset before any ConfigWow call restores nothing. Reset also does nothing while the
 * memory thread hook is not in place. The order is ConfigWow first, ResetConfigWow afterwards,
 * with no synchronisation between the Lua thread and the reset.
 */
using robotManager.Helpful;
using wManager.Wow.Memory;
using System;
using System.Threading;
using wManager.Wow.Enums;

namespace wManager.Wow.Helpers
{
    public static class ConfigWowForThisBot
    {
        static private bool _IsConfigured = true;
        /// <summary>
        /// -1 marks a value not yet read; ResetConfigWow skips any field still negative, so a value
        /// GetCVar itself returned below zero is never restored either.
        /// </summary>
        static private int _oldSoundBackground = -1,
            _oldSoundSfx = -1,
            _oldSoundMusic = -1,
            _oldSoundAmbience = -1,
            _oldSoundDialog = -1,
            _oldSoundMounts = -1,
            _oldSoundCreatureLoop = -1,
            _oldHideDynamicsErrors = -1, _oldcameraHeightModel = -1;

        public static void ConfigWow()
        {
            try
            {
                // The values the files change, kept for ResetConfigWow.
                _oldSoundBackground = CVar.GetCVar(StringLookup.tu(-1493533216));
                _oldSoundSfx = CVar.GetCVar(StringLookup.tu(-1493564907));
                _oldHideDynamicsErrors = CVar.GetCVar(StringLookup.tu(-1493548639));
                _oldSoundMusic = CVar.GetCVar(StringLookup.tu(-1493564869));
                _oldSoundAmbience = CVar.GetCVar(StringLookup.tu(-1493564884));
                _oldSoundDialog = CVar.GetCVar(StringLookup.tu(-1493564837));
                _oldSoundMounts = CVar.GetCVar(StringLookup.tu(-1493564856));
                _oldSoundCreatureLoop = CVar.GetCVar(StringLookup.tu(-1493564813));
                _oldcameraHeightModel = CVar.GetCVar(StringLookup.tu(-1493564827));
                // The files load and run on their own thread so ConfigWow returns at once. This
                // catch covers only starting the thread, not failures inside RunConfigFiles.
                new Thread(new ThreadStart(RunConfigFiles)) { Name = StringLookup.tu(-1493533228) }.Start();
            }
            catch (Exception exception)
            {
                Logging.WriteError("ConfigWowForThisBot > ConfigWow (): " + exception, true);
            }
        }

        /// <summary>
        /// Runs on the thread ConfigWow starts, so these Lua calls happen after ConfigWow has
        /// returned and may still be running when ResetConfigWow is called.
        /// </summary>
        private static void RunConfigFiles()
        {
            Lua.LuaDoString(File.LoadInternalFileInString(StringLookup.tu(-1493533259)));
            // The second file is run only when the client runs windowed.
            if (WowDisplay.IsWindowed)
                Lua.LuaDoString(File.LoadInternalFileInString(StringLookup.tu(-1493533245)));
        }

        public static void ResetConfigWow()
        {
            try
            {
                // Without the hook, reset returns before touching any CVar and the saved values
                // stay in the fields.
                if (WowMemory.ThreadHooked == false)
                    return;
                // The restores run one after another in the same try, so an exception from one
                // SetCVar jumps to the catch and skips every restore after it.
                if (_oldSoundBackground >= 0)
                    CVar.SetCVar(StringLookup.tu(-1493533216),
                    _oldSoundBackground);
                if (_oldSoundSfx >= 0)
                    CVar.SetCVar(StringLookup.tu(-1493564907),
                    _oldSoundSfx);
                // This one is restored only when the global HideLuaError setting is on; with it
                // off, the client keeps whatever value it has.
                if (wManagerGlobalSetting.CurrentSetting.HideLuaError && _oldHideDynamicsErrors >= 0)
                    CVar.SetCVar(StringLookup.tu(-1493548639),
                    _oldHideDynamicsErrors);
                if (_oldSoundMusic >= 0)
                    CVar.SetCVar(StringLookup.tu(-1493564869),
                        _oldSoundMusic);
                if (_oldSoundAmbience >= 0)
                    CVar.SetCVar(StringLookup.tu(-1493564884),
                        _oldSoundAmbience);
                if (_oldSoundDialog >= 0)
                    CVar.SetCVar(StringLookup.tu(-1493564837),
                        _oldSoundDialog);
                if (_oldSoundMounts >= 0)
                    CVar.SetCVar(StringLookup.tu(-1493564856),
                        _oldSoundMounts);
                if (_oldSoundCreatureLoop >= 0)
                    CVar.SetCVar(StringLookup.tu(-1493564813),
                        _oldSoundCreatureLoop);
                if (_oldcameraHeightModel >= 0)
                    CVar.SetCVar(StringLookup.tu(-1493564827),
                        _oldcameraHeightModel);
            }
            catch (Exception exception)
            {
                Logging.WriteError("ConfigWowForThisBot > ResetConfigWow (): " + exception, true);
            }
        }
    }
}
