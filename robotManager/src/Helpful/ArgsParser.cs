/*
 * Reads the process command line once, when the class is first used, and exposes start, login and
 * launch options as public static fields. The static constructor asks robotManagerGlobalSetting
 * for each argument name, then passes it to GetArgValue for text values or to ExistArg for flags.
 * All matching is case-insensitive, against Args and a lower-cased copy of the whole joined line.
 * AutoStart and LogInWow read the fields live, so later assignments to those fields change their
 * results.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace robotManager.Helpful
{
    public static class ArgsParser
    {
        //Param for start bot
        public static int ProcessId = 0;
        public static string Product = string.Empty;
        public static string Profile = string.Empty;
        public static string LicenseKey = string.Empty;
        public static string FightClass = string.Empty;

        //Param for start and login 
        public static string BattleNet = string.Empty;
        public static string AccountName = string.Empty;
        public static string Password = string.Empty;
        public static string Character = string.Empty;
        public static string Server = string.Empty;

        //Launch option
        public static bool NoDx = false;
        public static bool FightClassUI = false;
        public static bool NoFakeCallStack = false;
        public static bool NoLockFrame = false;
        public static bool LockFrame = false;

        //Action
        public static bool AutoAttachAndLog = false;

        public static bool MinimiseOnStart = false;
        /// <summary>
        /// Environment.GetCommandLineArgs puts the executable path first; each later element is one
        /// shell-split argument, so a value containing spaces stays whole only if it was quoted.
        /// </summary>
        public static string[] Args = Environment.GetCommandLineArgs();
        private static string _args = string.Join(" ", Args);
        /// <summary>
        /// These initializers run in textual order before the static constructor body, so
        /// _argsToLow is ready when the constructor first calls ExistArg and GetArgValue.
        /// </summary>
        private static string _argsToLow = _args.ToLower();

        public static bool AutoStart
        {
            get 
            {
                // All three conditions are required; the default ProcessId of 0 keeps this false.
                return !string.IsNullOrEmpty(Product) && !string.IsNullOrEmpty(LicenseKey) && ProcessId > 0;
            }
        }

        public static bool LogInWow
        {
            get
            {
                // AccountName is not checked, so it may be empty while this is true.
                return !string.IsNullOrEmpty(BattleNet) && !string.IsNullOrEmpty(Password) && !string.IsNullOrEmpty(Character) && !string.IsNullOrEmpty(Server);
            }
        }

        static ArgsParser()
        {
            ProcessId = Others.ParseInt(GetArgValue(robotManagerGlobalSetting.Abejuiwabehea()));
            Product = GetArgValue(robotManagerGlobalSetting.OdopoarorAxea());
            Profile = GetArgValue(robotManagerGlobalSetting.Vueleuv());
            LicenseKey = GetArgValue(robotManagerGlobalSetting.ImeodoejoeBimagabo());
            FightClass = GetArgValue(robotManagerGlobalSetting.JiariavGeahiuxue());
            BattleNet = GetArgValue(robotManagerGlobalSetting.Iporuekoe());
            AccountName = GetArgValue(robotManagerGlobalSetting.AlisaixafoaImuo());
            Password = GetArgValue(robotManagerGlobalSetting.HiomotoFaigerod());
            Character = GetArgValue(robotManagerGlobalSetting.IseleuteukivOseikouAxe());
            Server = GetArgValue(robotManagerGlobalSetting.Doenuo());
            NoDx = ExistArg(robotManagerGlobalSetting.Inavijuteoqeto());
            FightClassUI = ExistArg(robotManagerGlobalSetting.UxibeguideNitu());
            NoFakeCallStack = ExistArg(robotManagerGlobalSetting.Waixolimei());
            NoLockFrame = ExistArg(robotManagerGlobalSetting.Najobubuhaxu());
            LockFrame = ExistArg(robotManagerGlobalSetting.Apipujuevajo());
            AutoAttachAndLog = ExistArg(robotManagerGlobalSetting.EweoliawihiHojoibanaAjuq());
            MinimiseOnStart = ExistArg(robotManagerGlobalSetting.Luaqakeu());
        }

        public static bool ExistArg(string argName)
        {
            try
            {
                // Substring test over the whole joined line, so the name also matches inside
                // another argument or its value. A null name throws here and ends as a logged
                // false.
                return _argsToLow.Contains(argName.ToLower());
            }
            catch (Exception e)
            {
                Logging.WriteError(robotManagerGlobalSetting.Amagebixa() + e, true);
            }
            return false;
        }

        public static string GetArgValue(string argName)
        {
            try
            {
                // Quick pre-check; the loop below still needs an argument that begins with the
                // name.
                if (!_argsToLow.Contains(argName.ToLower())) return string.Empty;

                string value = "";
                // Takes the first argument whose trimmed text starts with the name. Leading spaces
                // in argName are ignored for this test, but not by the IndexOf below.
                foreach (var arg in Args)
                    if (arg.ToLower().Trim().StartsWith(argName.TrimStart().ToLower()))
                    {
                        value = arg;
                        break;
                    }
                if (!string.IsNullOrEmpty(value))
                {
                    // Cuts off the name and anything before it, leaving the separator and the
                    // value.
                    value = value.Remove(0, value.IndexOf(argName, StringComparison.OrdinalIgnoreCase) + argName.Length);
                    // Without the expected separator after the name, this falls through and
                    // returns string.Empty. Otherwise everything up to the first match of
                    // robotManagerGlobalSetting.Uquotagagesiro() is dropped. If there is no match,
                    // IndexOf gives -1, plus one is 0, and the whole remainder is returned
                    // trimmed.
                    if (value.TrimStart().StartsWith(robotManagerGlobalSetting.Evaenoqeajow()))
                     return value.Remove(0, value.IndexOf(robotManagerGlobalSetting.Uquotagagesiro(), StringComparison.OrdinalIgnoreCase) + 1).Trim();
                }
                  
            }
            catch (Exception e)
            {
                Logging.WriteError(robotManagerGlobalSetting.UjeokabunoixiuUgui() + e, true);
            }
            return string.Empty;
        }
    }
}
