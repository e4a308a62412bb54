using System;
using System.Globalization;
using robotManager.Helpful;
using wManager.Wow.Patchables;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// Runs Lua in the game: the code is written into the game's memory and run by the game's
    /// script engine on its main thread; a value comes back through a global variable.
    /// </summary>
    public static class Lua
    {
        private const string ResultVariable = "wManagerLuaResult";

        public static void LuaDoString(string command, bool notInMainThread = false)
        {
            try
            {
                Memory.WowMemory.LockFrame();
                Execute(command);
            }
            catch (Exception e)
            {
                Logging.WriteError("Lua > LuaDoString(string command): " + e, true);
            }
            finally
            {
                Memory.WowMemory.UnlockFrame();
            }
        }

        /// <summary>
        /// Runs the code and gives what it returns, as T; default when it returns nothing or
        /// another kind of value.
        /// </summary>
        public static T LuaDoString<T>(string command)
        {
            try
            {
                string result;
                Memory.WowMemory.LockFrame();
                try
                {
                    Execute(ResultVariable + " = ''");
                    Execute("local r = (function() " + command + "\nend)(); if r == nil then " + ResultVariable + " = '' else " + ResultVariable + " = tostring(r) end");
                    uint name = WriteString(ResultVariable);
                    uint text = Memory.WowMemory.CallWowFunction(Addresses.FunctionWow.FrameScript_GetLocalizedText, ObjectManager.ObjectManager.Me.GetBaseAddress, name, uint.MaxValue);
                    result = Memory.WowMemory.Memory.ReadStringUTF8(text, 0x8000);
                }
                finally
                {
                    Memory.WowMemory.UnlockFrame();
                }
                if (typeof(T) == typeof(string))
                    return (T) (object) result;
                if (typeof(T) == typeof(bool))
                    return (T) (object) (result == "true" || result == "1");
                if (string.IsNullOrEmpty(result))
                    return default(T);
                return (T) Convert.ChangeType(result, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                Logging.WriteError("Lua > LuaDoString<T>(string command): " + e, true);
            }
            return default(T);
        }

        public static void RunMacroText(string macro)
        {
            LuaDoString("RunMacroText(\"" + macro.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\")");
        }

        private static void Execute(string code)
        {
            Memory.WowMemory.CallWowFunction(Addresses.FunctionWow.FrameScript_ExecuteBuffer, WriteString(code), WriteString("wManager"), 0);
        }

        private static uint WriteString(string text)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(text + "\0");
            uint address = Memory.WowMemory.Memory.AllocateMemory(bytes.Length);
            Memory.WowMemory.Memory.WriteBytes(address, bytes);
            return address;
        }
    }
}
