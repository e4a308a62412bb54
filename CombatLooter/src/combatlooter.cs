/*
 * Runs a polling loop that, while the product is not paused and the player is alive, finds the
 * nearest lootable unit within 10 yards and interacts with it. Main's Initialize does not return
 * until Dispose clears the shared _launched flag.
 */
using System;
using System.Linq;
using System.Threading;
using wManager;
using wManager.Events;
using wManager.Plugin;
using robotManager.Products;
using robotManager.Helpful;
using wManager.Wow.Bot.Tasks;
using wManager.Wow.Class;
using wManager.Wow.Enums;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;

public class Main : IPlugin
{
    public void Initialize()
    {
        Routine._init = false;
        Routine.Pulse();
    }
    public void Dispose()
    {
        Routine.Dispose();
    }
    public void Settings()
    {
    }
}
internal static class Routine
{
    private static bool _launched;
    public static bool _init = false;

    public static void Pulse()
    {
        // Set before the loop, so a Dispose call ends it at the next check.
        _launched = true;
        while (_launched)
        {
            try
            {
                if (!Products.InPause)
                {   
                    if (ObjectManager.Me.IsAlive)
                    {
                        // Loot the nearest lootable unit in range
                        try
                        {
                            // Only units within 10 yards in 2D distance are kept, nearest first;
                            // FirstOrDefault yields null when none qualify.
                            WoWUnit lootable = wManager.Wow.ObjectManager.ObjectManager.GetWoWUnitLootable()
                            .Where(p => p.IsLootable && p.GetDistance2D <= 10)
                            .OrderBy(p => p.GetDistance2D)
                            .FirstOrDefault();

                            if (lootable != null)
                            {
                                var lootObj = new WoWUnit(lootable.GetBaseAddress);
                                Interact.InteractGameObject(lootObj.GetBaseAddress, false);
                            }
                        }
                        catch { }
                    }
                }
                // Also runs while paused, so the loop waits 10 ms per pass instead of spinning.
                Thread.Sleep(10);
            }
            catch (Exception e)
            {
                // Errors are logged and the loop keeps going.
                ObjectManager.Me.ForceIsCast = false;
                Logging.WriteError("Combatlooter.Routine.Pulse(): " + e, true);
            }
        }
    }

    public static void checkLootables()
    {
    }

    public static void Dispose()
    {
        _launched = false;
    }
}
