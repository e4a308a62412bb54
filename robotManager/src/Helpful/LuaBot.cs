using System;
using MoonSharp.Interpreter;

namespace robotManager.Helpful
{
    /// <summary>
    /// The bot's own Lua (not the game's): one Lua state kept between chunks.
    /// </summary>
    public static class LuaBot
    {
        private static readonly Script _lua = new Script();

        /// <summary>
        /// Runs the chunk; false, with the error logged, when it does not run.
        /// </summary>
        public static bool DoChunk(string code, string chunkName)
        {
            try
            {
                lock (_lua)
                    _lua.DoString(code, null, chunkName);
                return true;
            }
            catch (Exception e)
            {
                Logging.WriteError("LuaBot > DoChunk(string code, string chunkName): " + e, true);
            }
            return false;
        }
    }
}
