/*
 * Reads the state of the six runes with one Lua call and parses it into RuneStruct values. GetRune
 * and the filtering overloads each call GetRunes again, so every query reads fresh state.
 */
using System;
using System.Collections.Generic;
using wManager.Wow.Class;
using wManager.Wow.Enums;

namespace wManager.Wow.Helpers
{
    public static partial class RunesManager
    {
        public static RuneStruct[] GetRunes()
        {
            // Slots get Ids 1 to 6 first, so on any failure the caller still gets six default
            // runes.
            RuneStruct[] runes = new RuneStruct[6];
            for (int i = 0; i < runes.Length; i++)
            {
                runes[i] = new RuneStruct() { Id = i + 1 };
            }

            try
            {
                string runesRaw = Lua.LuaDoString<String>(RunesLuaRawGet);
                if (string.IsNullOrWhiteSpace(runesRaw))
                    return runes;

                // The Lua text is read as '#'-separated records of "id;type;ready;cooldown"; empty
                // pieces are dropped.
                string[] runesString = runesRaw.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
                // Anything but exactly six records leaves all runes at their defaults.
                if (runesString.Length != runes.Length)
                    return runes;

                for (int i = 0; i < runesString.Length; i++)
                {
                    string[] value = runesString[i].Split(new char[] { ';' });
                    // A malformed record leaves only its own slot at defaults.
                    if (value.Length != 4)
                        continue;
                    int tmp;
                    if (!robotManager.Helpful.Others.ParseInt(value[0], out tmp))
                        continue;
                    // Records must come in slot order: the third record must carry id 3, or it is
                    // skipped.
                    if (runes[i].Id != tmp)
                        continue;
                    // Type numbers above 4 are ignored and the default type stays.
                    if (robotManager.Helpful.Others.ParseInt(value[1], out tmp) && tmp <= 4)
                        runes[i].RuneType = (RuneTypes)tmp;

                    // Readiness is true only for the word true in any case and spacing, e.g. "
                    // True ".
                    runes[i].IsReady = value[2].ToLower().Trim() == "true";

                    if (robotManager.Helpful.Others.ParseInt(value[3], out tmp) && tmp >= 0)
                        runes[i].CooldownTimeLeft = tmp;
                }
            }
            catch (Exception exception)
            {
                robotManager.Helpful.Logging.WriteError("GetRunes: " + exception, true);
            }

            return runes;
        }


        public static RuneStruct GetRune(int id)
        {
            // Ids outside 1 to 6 return a default struct without calling Lua; otherwise the id
            // maps to index id - 1.
            if (id < 1 || id > 6)
                return new RuneStruct();

            RuneStruct[] runes = GetRunes();

            return runes[id - 1];
        }


        public static List<RuneStruct> GetRunesReady()
        {
            List<RuneStruct> runes = new List<RuneStruct>();
            foreach (var rune in GetRunes())
            {
                if (rune.IsReady)
                    runes.Add(rune);
            }
            return runes;
        }

        public static List<RuneStruct> GetRunes(RuneTypes type)
        {
            List<RuneStruct> runes = new List<RuneStruct>();
            foreach (var rune in GetRunes())
            {
                if (rune.RuneType == type)
                    runes.Add(rune);
            }
            return runes;
        }

        public static List<RuneStruct> GetRunesReady(RuneTypes type)
        {
            List<RuneStruct> runes = new List<RuneStruct>();
            foreach (var rune in GetRunes(type))
            {
                if (rune.IsReady)
                    runes.Add(rune);
            }
            return runes;
        }
    }
}
