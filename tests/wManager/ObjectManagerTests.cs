/*
 * Checks that the object manager reads a world built by GameWorld.Start: the player, units,
 * players and game objects with their names, reactions, flags and distances. It also covers the
 * items and bags the player carries, and item info looked up by name and by an unknown entry. A
 * second test runs a Pulse on its own thread and expects it to return and leave the pulsator
 * active.
 */
using System.Linq;
using System.Threading;
using wManager.Wow.Class;
using wManager.Wow.Enums;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;
using Xunit;

namespace Bot.Tests.wManager
{
    public class ObjectManagerTests
    {
        [Fact]
        public void TheObjectManagerSeesWhatTheWorldHolds()
        {
            GameWorld.Start(@"
<Me Name='Hero' Level='20' X='100' Y='100' Z='10'>
  <Bag Slots='16'><Item Entry='765' Name='Silverleaf' Count='7' ItemType='Trade Goods' SubType='Herb' SellPrice='3' /></Bag>
  <Bag Entry='4496' Name='Small Brown Pouch' Slots='6'><Item Entry='2589' Name='Linen Cloth' Count='5' /></Bag>
</Me>
<Unit Entry='3098' Name='Mottled Boar' X='103' Y='104' Z='10' Reaction='1' />
<Unit Entry='3158' Name='Duokna' X='90' Y='100' Z='10' NpcFlags='128' />
<Player Name='Leader' X='100' Y='110' Z='10' />
<GameObject Entry='143981' Name='Mailbox' X='95' Y='100' Z='10' Type='19' />".Replace('\'', '"'));

            var me = ObjectManager.Me;
            Assert.Equal("Hero", me.Name);
            Assert.Equal(20, me.Level);
            Assert.Equal(100f, me.Position.X);
            Assert.Equal("Test Realm", Usefuls.RealmName);

            var boar = ObjectManager.GetWoWUnitByEntry(3098).Single();
            Assert.Equal("Mottled Boar", boar.Name);
            // The boar at (103,104) is seen from (100,100), so sqrt(3² + 4²) = 5, compared to
            // three decimals.
            Assert.Equal(5f, boar.GetDistance, 3);
            Assert.Equal(WoWUnitReaction.Hostile, boar.Reaction);
            // The lower-case "duokna" finds Duokna, so the lookup by name ignores case.
            Assert.True(ObjectManager.GetWoWUnitByName("duokna").Single().IsNpcVendor);
            // The boar at 5 yards is nearer than Duokna at 10, and both lookups return the same
            // object instance.
            Assert.Same(boar, ObjectManager.GetNearestWoWUnit(ObjectManager.GetObjectWoWUnit()));
            // Leader at (100,110) is 10 yards north of the player.
            Assert.Equal(10f, ObjectManager.GetObjectWoWPlayer().Single(p => p.Name == "Leader").GetDistance, 3);
            Assert.True(ObjectManager.GetWoWGameObjectByName("Mailbox").Single().IsMailbox);

            var silverleaf = ObjectManager.GetObjectWoWItem().Single(i => i.Entry == 765);
            Assert.Equal(7, silverleaf.StackCount);
            Assert.True(silverleaf.InBag);
            Assert.Equal("Silverleaf", silverleaf.Name);
            var pouch = ObjectManager.GetObjectWoWContainer().Single();
            Assert.Equal(6, pouch.NumberSlot);
            var cloth = ObjectManager.GetObjectWoWItem().Single(i => i.Entry == 2589);
            // Linen Cloth sits in slot 1 of the pouch, which holds the item's guid cast to int.
            Assert.Equal((int) cloth.Guid, pouch.GetSlot(1));
            Assert.Equal(pouch.Guid, cloth.ContainedIn);

            var info = new ItemInfo("Silverleaf");
            Assert.Equal("Herb", info.ItemSubType);
            Assert.Equal(3, info.ItemSellPrice);
            // An entry with no item gives a sell price of -1.
            Assert.Equal(-1, new ItemInfo(999999).ItemSellPrice);
        }

        [Fact]
        public void APulseBesideThePulsatorsLoopRefreshesOnceAndReturns()
        {
            GameWorld.Start("<Me Name='Hero' />".Replace('\'', '"'));

            // IsBackground keeps a Pulse that never returns from holding the process open, and
            // Join with 5 seconds tells whether it did return.
            var pulse = new Thread(Pulsator.Pulse) {IsBackground = true};
            pulse.Start();

            Assert.True(pulse.Join(5000));
            Assert.True(Pulsator.IsActive);
        }
    }
}
