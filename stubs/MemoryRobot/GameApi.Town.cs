// Stand-in for the game client: what the player does at an NPC it has just interacted with (its
// target, within reach): at a vendor (NPC flag 0x80) an item used is sold and, when it repairs
// (0x1000), RepairAllItems repairs; a class trainer (0x20) teaches its spells. And the talents:
// six tiers of three, one to learn in each, with the player's unspent points.
using System;
using System.Linq;
using MoonSharp.Interpreter;

namespace MemoryRobot
{
    internal partial class Game
    {
        private WorldUnit Npc(int flag)
        {
            var npc = FindObject(World.Me.Target) as WorldUnit;
            return npc != null && (npc.NpcFlags & flag) != 0 && Distance(npc, World.Me.X, World.Me.Y, World.Me.Z) <= MeleeRange ? npc : null;
        }

        private bool Sell(WorldItem item)
        {
            if (Npc(0x80) == null)
                return false;
            World.Me.Bags.ForEach(b => b.Items.Remove(item));
            Print("sell " + item.Name);
            return true;
        }

        private void RegisterTownLua()
        {
            var g = _lua.Globals;
            g["GetContainerNumFreeSlots"] = (Func<int, int>) (bag => bag < World.Me.Bags.Count ? World.Me.Bags[bag].Slots - World.Me.Bags[bag].Items.Count : 0);
            g["RepairAllItems"] = (Action) (() =>
            {
                if (Npc(0x1000) == null)
                    return;
                foreach (var item in Items)
                    item.Durability = item.MaxDurability;
                Print("repair");
            });
            g["GetNumTrainerServices"] = (Func<int>) (() => Npc(0x20)?.Spells.Count ?? 0);
            g["GetTrainerServiceInfo"] = (Func<int, DynValue>) (i =>
            {
                var spell = Npc(0x20).Spells[i - 1];
                return DynValue.NewTuple(DynValue.NewString(spell.Name), DynValue.NewString(""), DynValue.NewString(World.Me.Spells.Any(s => s.Id == spell.Id) ? "used" : "available"));
            });
            g["BuyTrainerService"] = (Action<int>) (i =>
            {
                var spell = Npc(0x20)?.Spells[i - 1];
                if (spell == null || World.Me.Spells.Any(s => s.Id == spell.Id))
                    return;
                World.Me.Spells.Add(spell);
                Print("learn " + spell.Name);
            });
            g["GetNumUnspentTalents"] = (Func<int>) (() => World.Me.TalentPoints);
            g["GetTalentInfo"] = (Func<int, DynValue>) (i => DynValue.NewTuple(DynValue.NewString("Talent " + i), DynValue.NewString(""), DynValue.NewNumber((i - 1) / 3 + 1),
                DynValue.NewNumber((i - 1) % 3 + 1), DynValue.NewBoolean(World.Me.Talents.Contains(i)), DynValue.NewBoolean(true)));
            g["LearnTalent"] = (Action<int>) (i =>
            {
                if (World.Me.TalentPoints <= 0 || World.Me.Talents.Any(t => (t - 1) / 3 == (i - 1) / 3))
                    return;
                World.Me.Talents.Add(i);
                World.Me.TalentPoints--;
                Print("learn talent " + i);
            });
        }
    }
}
