using System;
using System.Threading;
using robotManager.Helpful;
using wManager.Events;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;

namespace wManager.Wow.Bot.Tasks
{
    /// <summary>
    /// Mounts and dismounts the player, with the mounts named in the settings.
    /// </summary>
    public static class MountTask
    {
        /// <summary>
        /// What the player can ride: Feet (a ground mount, or none), Swimm, Fly.
        /// </summary>
        public enum MountCapacity
        {
            Feet,
            Swimm,
            Fly,
        }

        /// <summary>
        /// The best mount the player has here: a flying one where it can fly, a swimming one in
        /// water, else the ground one.
        /// </summary>
        public static MountCapacity GetMountCapacity()
        {
            try
            {
                var setting = wManagerSetting.CurrentSetting;
                if (!string.IsNullOrWhiteSpace(setting.FlyingMountName) && Lua.LuaDoString<bool>("return IsFlyableArea()"))
                    return MountCapacity.Fly;
                if (!string.IsNullOrWhiteSpace(setting.AquaticMountName) && ObjectManager.ObjectManager.Me.IsSwimming)
                    return MountCapacity.Swimm;
            }
            catch (Exception e)
            {
                Logging.WriteError("MountTask > GetMountCapacity(): " + e, true);
            }
            return MountCapacity.Feet;
        }

        public static void Mount(bool stopMove = true)
        {
            Mount(stopMove, GetMountCapacity());
        }

        /// <summary>
        /// Mounts the mount of that capacity, unless mounts are not used, the player is mounted
        /// already, or a plug-in cancels it.
        /// </summary>
        public static void Mount(bool stopMove, MountCapacity capacity)
        {
            try
            {
                var setting = wManagerSetting.CurrentSetting;
                var me = ObjectManager.ObjectManager.Me;
                string mountName = capacity == MountCapacity.Fly ? setting.FlyingMountName
                    : capacity == MountCapacity.Swimm ? setting.AquaticMountName : setting.GroundMountName;
                if (!setting.UseMount || string.IsNullOrWhiteSpace(mountName) || me.IsMounted || me.InCombat)
                    return;
                if (OthersEvents.InvokeMount(mountName))
                    return;
                if (stopMove)
                    MovementManager.StopMove();
                Logging.Write("Mount " + mountName);
                new Spell(mountName, true).Cast();
                Usefuls.WaitIsCasting();
            }
            catch (Exception e)
            {
                Logging.WriteError("MountTask > Mount(bool stopMove, MountCapacity capacity): " + e, true);
            }
        }

        /// <summary>
        /// Dismounts the player, unless a plug-in cancels it; waitDismount waits until the player
        /// is on foot, then sleepMs more.
        /// </summary>
        public static void DismountMount(bool stopMove = true, bool waitDismount = true, int sleepMs = 0)
        {
            try
            {
                var me = ObjectManager.ObjectManager.Me;
                if (!me.IsMounted || OthersEvents.InvokeDismount())
                    return;
                if (stopMove)
                    MovementManager.StopMove();
                Lua.LuaDoString("Dismount()");
                if (waitDismount)
                {
                    var timeout = new robotManager.Helpful.Timer(3000);
                    while (me.IsMounted && !timeout.IsReady)
                        Thread.Sleep(50);
                    Thread.Sleep(sleepMs);
                }
            }
            catch (Exception e)
            {
                Logging.WriteError("MountTask > DismountMount(bool stopMove, bool waitDismount, int sleepMs): " + e, true);
            }
        }
    }
}
