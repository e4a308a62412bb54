/*
 * Keeps named values of any type in one static dictionary: SetVar adds or overwrites, GetVar casts
 * back, and every method except Exist turns exceptions into a default result plus a debug log.
 */
using System;
using System.Collections.Generic;

namespace robotManager.Helpful
{
    public static class Var
    {
        public static T GetVar<T>(string varName)
        {
            try
            {
                // A missing name or a failed cast, such as reading a stored string as int, gives
                // default(T) instead of throwing.
                if (Exist(varName))
                    return (T) VarDictionary[varName];
            }
            catch (Exception e)
            {
                // A null name makes the key lookup throw; that is caught but not logged.
                if (!string.IsNullOrEmpty(varName))
                    Logging.WriteDebug(robotManagerGlobalSetting.Otojesewo() + varName + robotManagerGlobalSetting.Saebualuqo() + e);
            }
            return default(T);
        }

        public static bool SetVar(string varName, object var)
        {
            try
            {
                if (!Exist(varName))
                {
                    VarDictionary.Add(varName, var);
                }
                else
                {
                    VarDictionary[varName] = var;
                }
                return true;
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(varName))
                    Logging.WriteDebug(robotManagerGlobalSetting.PoileAxiwioc() + varName + robotManagerGlobalSetting.Nuahe() + e);
            }
            return false;
        }

        public static bool IsType(string varName, Type type)
        {
            try
            {
                if (!Exist(varName))
                    return false;

                // Types must match exactly, so a derived type fails against its base type; a
                // stored null throws and returns false.
                return VarDictionary[varName].GetType() == type;
            }
            catch (Exception e)
            {
                if (!string.IsNullOrEmpty(varName))
                    Logging.WriteDebug(robotManagerGlobalSetting.UtouciuxiOraqeNailabani() + varName + robotManagerGlobalSetting.AbodovameCa() + e);
            }
            return false;
        }

        public static bool Exist(string varName)
        {
            // Unlike the other methods, this one lets a null name throw to the caller.
            return VarDictionary.ContainsKey(varName);
        }

        public static readonly Dictionary<string, object> VarDictionary = new Dictionary<string, object>();
    }
}
