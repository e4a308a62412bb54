extern alias AutomatonProduct;

using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using AutomatonProduct::Automaton.Bot;
using robotManager.Helpful;
using robotManager.Products;
using wManager;
using wManager.Wow.ObjectManager;
using Xunit;

namespace Bot.Tests.Automaton
{
    public class AutomatonTests
    {
        [Fact]
        public void SettingsSaveAndLoadPerCharacter()
        {
            GameWorld.Start("<Me Name=\"Farmer\" />");
            AutomatonSetting.Load();
            AutomatonSetting.CurrentSetting.Gather = true;
            AutomatonSetting.CurrentSetting.MaxDistanceFromStartPosition = 150;
            Assert.True(AutomatonSetting.CurrentSetting.Save());

            GameWorld.Start("<Me Name=\"Hunter\" />");
            // Hunter has no saved file, so Load returns false and Gather keeps its default of off.
            Assert.False(AutomatonSetting.Load());
            Assert.False(AutomatonSetting.CurrentSetting.Gather);

            GameWorld.Start("<Me Name=\"Farmer\" />");
            // Switching back to Farmer finds the file saved above, so both values return.
            Assert.True(AutomatonSetting.Load());
            Assert.True(AutomatonSetting.CurrentSetting.Gather);
            Assert.Equal(150, AutomatonSetting.CurrentSetting.MaxDistanceFromStartPosition);
        }

        /// <summary>
        /// Started from Products, it gathers the node, kills and loots the mob of its circle, leaves
        /// the one outside, then roams within the circle; stopped, it puts back the host settings.
        /// </summary>
        [Fact]
        public void FromProductsItGathersKillsInItsCircleRoamsAndStopsPuttingBackTheSettings()
        {
            // The ground is at 12; the node lies 10 yards east of the character, the wolf 15 yards
            // west and the bear 60 yards north.
            GameWorld.Start(@"<GroundZ>12</GroundZ><Me Name='Roamer' X='100' Y='100' Z='12'><Bag /></Me>
<GameObject Entry='2041' Name='Swiftthistle' X='110' Y='100' Z='12' Type='3'><Gives Entry='2452' Name='Swiftthistle' Count='2' /></GameObject>
<Unit Entry='1' Name='Wolf' X='85' Y='100' Z='12' Reaction='1' Health='30' />
<Unit Entry='2' Name='Bear' X='100' Y='160' Z='12' Reaction='1' />".Replace('\'', '"'));
            wManager.MovementTests.UsePathService(true);
            // With a circle of 30 yards around (100, 100), the wolf at 15 is inside and the bear
            // at 60 is outside. The two flags oppose the host values set next, so both their swap
            // and their restore show.
            AutomatonSetting.CurrentSetting = new AutomatonSetting {Gather = true, KillMobs = true, MaxDistanceFromStartPosition = 30, BlackListWhereIAmDead = true, DisableAttackBeforeAttacked = true};
            Assert.True(AutomatonSetting.CurrentSetting.Save());
            wManagerSetting.CurrentSetting.BlackListZoneWhereDead = false;
            wManagerSetting.CurrentSetting.AttackBeforeBeingAttacked = true;
            var log = new ConsoleCapture();
            try
            {
                Assert.True(Products.LoadProducts("Automaton"));
                Assert.True(Products.ProductStart());
                // Waits up to 60 seconds for three moves logged after both the gather and the
                // loot. The host settings are then checked while the product still runs.
                Assert.True(SpinWait.SpinUntil(() => Roamed(log.Text).Length >= 3, 60000));
                Assert.True(wManagerSetting.CurrentSetting.BlackListZoneWhereDead);
                Assert.False(wManagerSetting.CurrentSetting.AttackBeforeBeingAttacked);
                Products.ProductStop();
                Assert.False(Products.IsStarted);
            }
            finally
            {
                // In finally, so the product is disposed and the console restored even when an
                // assertion fails.
                Products.DisposeProduct();
                log.Dispose();
            }
            // Every point moved to lies within 30 yards of the start on the ground plane.
            Assert.All(Roamed(log.Text), p => Assert.True(p.DistanceTo2D(new Vector3(100, 100, 12)) < 30));
            // Dead and no longer lootable means the wolf was killed and looted.
            Assert.True(ObjectManager.GetWoWUnitByName("Wolf").Single().IsDead && !ObjectManager.GetWoWUnitByName("Wolf").Single().IsLootable);
            Assert.True(ObjectManager.GetWoWUnitByName("Bear").Single().IsAlive);
            Assert.False(wManagerSetting.CurrentSetting.BlackListZoneWhereDead);
            Assert.True(wManagerSetting.CurrentSetting.AttackBeforeBeingAttacked);
        }

        /// <summary>
        /// With gathering, killing and pet battles all off, the start is refused and the host
        /// settings stay as the user set them.
        /// </summary>
        [Fact]
        public void WithNothingToDoTheStartIsRefusedLeavingTheSettings()
        {
            GameWorld.Start("<Me Name=\"Idler\" />");
            // A fresh AutomatonSetting has gathering, killing and pet battles off.
            AutomatonSetting.CurrentSetting = new AutomatonSetting();
            Assert.True(AutomatonSetting.CurrentSetting.Save());
            wManagerSetting.CurrentSetting.BlackListZoneWhereDead = true;
            wManagerSetting.CurrentSetting.AttackBeforeBeingAttacked = true;
            try
            {
                Assert.True(Products.LoadProducts("Automaton"));
                Assert.False(Products.ProductStart());
            }
            finally
            {
                Products.DisposeProduct();
            }
            Assert.True(wManagerSetting.CurrentSetting.BlackListZoneWhereDead);
            Assert.True(wManagerSetting.CurrentSetting.AttackBeforeBeingAttacked);
        }

        /// <summary>
        /// The points moved to once the node is gathered and the wolf looted.
        /// </summary>
        private static Vector3[] Roamed(string log)
        {
            // IndexOf gives -1 until a line appears, and then no point counts.
            int gathered = log.IndexOf("[Game] Swiftthistle gathered"), looted = log.IndexOf("[Game] loot Wolf");
            if (gathered < 0 || looted < 0)
                return new Vector3[0];
            // Moves are read from the later of the two events. With the gather at index 200 and
            // the loot at 500, only text from 500 on is searched.
            return Regex.Matches(log.Substring(System.Math.Max(gathered, looted)), @"\[Game\] move to \(([-\d.]+), ([-\d.]+), ([-\d.]+)\)").Cast<Match>()
                .Select(m => new Vector3(float.Parse(m.Groups[1].Value), float.Parse(m.Groups[2].Value), float.Parse(m.Groups[3].Value))).ToArray();
        }
    }
}
