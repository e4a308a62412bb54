using System;
using System.Collections.Generic;
using robotManager.FiniteStateMachine;
using robotManager.Helpful;
using wManager.Wow.Bot.Tasks;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;

namespace wManager.Wow.Bot.States
{
    /// <summary>
    /// With the bags full, goes to the nearest vendor in sight, sells the poor (grey) items there
    /// and has the equipment repaired when the vendor repairs.
    /// </summary>
    public class ToTown : State
    {
        public override string DisplayName => "To town";

        private static WoWUnit Vendor => ObjectManager.ObjectManager.GetNearestWoWUnit(ObjectManager.ObjectManager.GetObjectWoWUnit()
            .FindAll(u => u.IsNpcVendor && u.IsAlive));

        private static List<WoWItem> PoorItems => ObjectManager.ObjectManager.GetObjectWoWItem().FindAll(i => i.GetItemInfo.ItemRarity == 0);

        private static bool BagsFull => Lua.LuaDoString<int>("local n = 0 for b = 0, 4 do n = n + (GetContainerNumFreeSlots(b) or 0) end return n") == 0;

        public override bool NeedToRun => Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause && !Conditions.IsAttackedAndCannotIgnore &&
                                          Vendor.IsValid && PoorItems.Count > 0 && BagsFull;

        public override void Run()
        {
            try
            {
                WoWUnit vendor = Vendor;
                Logging.Write("To town: " + vendor.Name);
                if (!GoToTask.ToPositionAndIntecractWithNpc(vendor.Position, vendor.Entry))
                    return;
                // Used at a vendor, an item is sold.
                foreach (WoWItem item in PoorItems)
                    ItemsManager.UseItem(item.Name);
                if (vendor.IsNpcRepair)
                    Lua.LuaDoString("RepairAllItems()");
            }
            catch (Exception e)
            {
                Logging.WriteError("ToTown > Run(): " + e, true);
            }
        }
    }
}
