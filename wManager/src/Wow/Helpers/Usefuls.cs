using System;
using robotManager.Helpful;
using wManager.Wow.Patchables;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// The game's state: in game, loading, where, which realm, latency.
    /// </summary>
    public static class Usefuls
    {
        public static bool InGame
        {
            get { return Memory.WowMemory.Memory.ReadInt32((uint) Addresses.GameInfo.isInGame) == 1; }
        }

        public static bool IsLoadingOrConnecting
        {
            get { return Memory.WowMemory.Memory.ReadInt32((uint) Addresses.GameInfo.isLoading) != 0; }
        }

        public static int ContinentId
        {
            get { return Memory.WowMemory.Memory.ReadInt32((uint) Addresses.GameInfo.continentId); }
        }

        /// <summary>
        /// The name of the continent's map, as the game's data files name it.
        /// </summary>
        public static string ContinentNameMpq
        {
            get
            {
                var memory = Memory.WowMemory.Memory;
                return memory.ReadStringUTF8(memory.ReadUInt32((uint) Addresses.GameInfo.continentNamePointer));
            }
        }

        public static string RealmName
        {
            get { return Lua.LuaDoString<string>("return GetRealmName()"); }
        }

        /// <summary>
        /// The game's network latency, in milliseconds.
        /// </summary>
        public static int Latency
        {
            get { return Lua.LuaDoString<int>("local _, _, latency = GetNetStats(); return latency"); }
        }

        /// <summary>
        /// The build number of the game client.
        /// </summary>
        public static uint WowVersionBuild()
        {
            return Lua.LuaDoString<uint>("local _, build = GetBuildInfo(); return build");
        }

        /// <summary>
        /// Chooses the index-th (from 1) option of the open gossip window.
        /// </summary>
        public static void SelectGossipOption(int index)
        {
            Lua.LuaDoString("SelectGossipOption(" + index + ")");
        }

        /// <summary>
        /// Waits while the player casts.
        /// </summary>
        public static void WaitIsCasting()
        {
            System.Threading.Thread.Sleep(Latency + 50);
            while (ObjectManager.ObjectManager.Me.IsCast)
                System.Threading.Thread.Sleep(50);
        }
    }
}
