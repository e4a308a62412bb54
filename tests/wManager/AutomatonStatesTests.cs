/*
 * Runs single bot states directly, NeedToRun then Run, against a world built by GameWorld.Start,
 * with the scratch product started, then checks the world afterwards. The tests cover grinding
 * targets, gathering, random moves, pet battles, selling and repair, training and talents, and
 * resting. Each disposes the product in a finally block so that a failed assertion does not leave
 * it started for the next test. Static settings that a test changes are reset the same way.
 */
using System.Linq;
using System.Threading;
using robotManager.Helpful;
using robotManager.Products;
using wManager;
using wManager.Wow.Bot.States;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;
using Xunit;

namespace Bot.Tests.wManager
{
    /// <summary>
    /// The states of Automaton's engine (as BotController.StartBot adds them), run while a product
    /// is started.
    /// </summary>
    public class AutomatonStatesTests
    {
        /// <summary>
        /// Falls back to new WoWUnit(0) when no unit has the name, so a test can assert IsValid
        /// false once a unit is gone.
        /// </summary>
        private static WoWUnit Unit(string name)
        {
            return ObjectManager.GetWoWUnitByName(name).SingleOrDefault() ?? new WoWUnit(0);
        }

        /// <summary>
        /// Sums StackCount over every item with the name, so stacks in different bags add up and an
        /// absent item gives 0.
        /// </summary>
        private static int Count(string name)
        {
            return ObjectManager.GetObjectWoWItem().Where(i => i.Name == name).Sum(i => i.StackCount);
        }

        /// <summary>
        /// The Deer, with Reaction 3, is not taken by plain grinding. Once AttackMobsForExperience
        /// is set, it is expected to become the target.
        /// </summary>
        [Fact]
        public void ForExperienceGrindingAlsoTakesTheNeutralMobsOfTheZone()
        {
            GameWorld.Start("<Me Name='Hero' X='0' Y='0' Z='0' /><Unit Entry='3' Name='Deer' X='8' Y='0' Z='0' Reaction='3' />".Replace('\'', '"'));
            // The zone is centred on the player with radius 30, so the deer 8 yards away lies
            // inside it.
            var grinding = new GrindingNearestMobs {CenterGinderZone = ObjectManager.Me.Position, RadiusGrinderZone = 30};
            ScratchProduct.Start();
            try
            {
                Assert.False(grinding.NeedToRun);
                grinding.AttackMobsForExperience = true;
                Assert.True(grinding.NeedToRun);
                Assert.Equal("Deer", grinding.UnitTarget.Name);
            }
            finally
            {
                Products.DisposeProduct();
            }
        }

        /// <summary>
        /// Worked layout: Swiftthistle 10 yards east and Copper Vein 20 north are free and
        /// gathered, giving 2 and 3. Peacebloom has Rival 2 yards away, and Earthroot has three
        /// Kobolds with Reaction 1 within 2 to 4 yards, so both are skipped. Mageroyal, 90 yards
        /// out, is out of reach.
        /// </summary>
        [Fact]
        public void FarmingGathersTheNodesWithinReachThatNoPlayerOrMobsGuard()
        {
            GameWorld.Start(@"<Me Name='Hero' X='0' Y='0' Z='0'><Bag /></Me>
<GameObject Entry='2041' Name='Swiftthistle' X='10' Y='0' Z='0' Type='3'><Gives Entry='2452' Name='Swiftthistle' Count='2' /></GameObject>
<GameObject Entry='1731' Name='Copper Vein' X='0' Y='20' Z='0' Type='3'><Gives Entry='2770' Name='Copper Ore' Count='3' /></GameObject>
<GameObject Entry='1618' Name='Peacebloom' X='-20' Y='0' Z='0' Type='3'><Gives Entry='2447' Name='Peacebloom' Count='1' /></GameObject>
<Player Name='Rival' X='-22' Y='0' Z='0' />
<GameObject Entry='1619' Name='Earthroot' X='0' Y='-20' Z='0' Type='3'><Gives Entry='2449' Name='Earthroot' Count='1' /></GameObject>
<Unit Name='Kobold' X='2' Y='-22' Z='0' Reaction='1' /><Unit Name='Kobold' X='-2' Y='-22' Z='0' Reaction='1' /><Unit Name='Kobold' X='0' Y='-24' Z='0' Reaction='1' />
<GameObject Entry='1620' Name='Mageroyal' X='90' Y='0' Z='0' Type='3'><Gives Entry='785' Name='Mageroyal' Count='1' /></GameObject>".Replace('\'', '"'));
            // Rival stands 2 yards from the Peacebloom, inside this 10-yard radius, so that node
            // is to be left alone.
            wManagerSetting.CurrentSetting.HarvestAvoidPlayersRadius = 10;
            int farms = Statistics.Farms;
            var farming = new Farming();
            ScratchProduct.Start();
            try
            {
                // Run is repeated until NeedToRun finds no node left to gather.
                while (farming.NeedToRun)
                    farming.Run();
            }
            finally
            {
                Products.DisposeProduct();
                // Clearing the blacklist keeps entries from this run out of later tests.
                wManagerSetting.ClearBlacklist();
            }
            // The ore count is polled for up to a second rather than read once.
            Assert.True(SpinWait.SpinUntil(() => Count("Copper Ore") == 3, 1000));
            // Only Swiftthistle's 2 arrive; the guarded Peacebloom and Earthroot and the distant
            // Mageroyal give 0.
            Assert.Equal(new[] {2, 0, 0, 0}, new[] {"Swiftthistle", "Peacebloom", "Earthroot", "Mageroyal"}.Select(Count));
            Assert.Equal(farms + 2, Statistics.Farms);
            // The two gathered nodes leave the world, leaving the three that were skipped, which
            // also matches Farms going up by 2.
            Assert.Equal(3, ObjectManager.GetObjectWoWGameObject().Count);
        }

        [Fact]
        public void ARandomMoveNeedsAFoundPathAndFliesWithAFlyingMount()
        {
            // Ground is at Z=12, and the second argument marks the world as flyable.
            GameWorld.Start("<GroundZ>12</GroundZ><Me Name='Hero' X='100' Y='100' Z='12' />".Replace('\'', '"'), "Flyable=\"true\"");
            var center = new Vector3(100, 100, 12);
            // Without the path service no path is found, so the first move must not start.
            MovementTests.UsePathService(false);
            new MovementRandomInCircle {CenterCircle = center, RadiusCircle = 20}.Run();
            Assert.False(MovementManager.InMovement);

            MovementTests.UsePathService(true);
            wManagerSetting.CurrentSetting.FlyingMountName = "Gryphon";
            try
            {
                new MovementRandomInCircle {CenterCircle = center, RadiusCircle = 20, UseFlyingMount = true, HeightFlight = 30}.Run();
                // With HeightFlight 30 over ground at 12, every point must be a flying point at Z
                // 42 (12+30) or above.
                Assert.All(MovementManager.CurrentPathOrigine, p => Assert.True(p.IsFlying() && p.Z >= 42));
            }
            finally
            {
                // StopMove runs even if the assertion fails, so no move is left running into the
                // next test.
                MovementManager.StopMove();
            }
        }

        /// <summary>
        /// The Frail Kitten starts with 10 of 10 health against the wild Small Frog, and the test
        /// expects the Mechanical Squirrel to finish the fight. The capture test removes those two
        /// health attributes from the string.
        /// </summary>
        private const string PetWorld = @"<GroundZ>12</GroundZ><Me Name='Hero' X='100' Y='100' Z='12'>
<BattlePet Name='Frail Kitten' Species='40' Health='10' MaxHealth='10' Power='40' /><BattlePet Name='Mechanical Squirrel' Species='39' Power='40' /></Me>
<Unit Entry='61071' Name='Small Frog' X='110' Y='100' Z='12' Reaction='3' NpcFlags='1073741824'><BattlePet Name='Small Frog' Species='419' Power='20' /></Unit>";

        [Fact]
        public void APetBattleIsFoughtWithTheNextPetOnceTheFirstDiesUntilWon()
        {
            GameWorld.Start(PetWorld.Replace('\'', '"'));
            MovementTests.UsePathService(true);
            var grinding = new Grinding {PetBattle = true};
            ScratchProduct.Start();
            try
            {
                // Run is expected to carry the whole fight, so the checks after it see the
                // finished battle.
                Assert.True(grinding.NeedToRun);
                grinding.Run();
            }
            finally
            {
                Products.DisposeProduct();
            }
            // A won battle leaves the player out of the battle, removes the frog, and leaves at
            // least one pet alive.
            Assert.False(ObjectManager.Me.IsInPetBattle);
            Assert.False(Unit("Small Frog").IsValid);
            Assert.False(PetBattles.AllPetDead());
            Assert.False(PetBattles.ConditionResurrectBattlePets);
            PetBattles.ReviveOne = true;
            Assert.True(PetBattles.ConditionResurrectBattlePets);
            // ReviveOne is static, so it is reset to keep it from carrying into other tests.
            PetBattles.ReviveOne = false;
        }

        [Fact]
        public void AWeakenedWildPetIsCaughtWhenAllPetsAreToBeCaptured()
        {
            // Without the kitten's Health and MaxHealth, the fight goes differently and the frog
            // is to be weakened and caught.
            GameWorld.Start(PetWorld.Replace("Health='10' MaxHealth='10' ", "").Replace('\'', '"'));
            MovementTests.UsePathService(true);
            // CaptureAllPets is static and is reset in the finally block.
            FightBattlePet.CaptureAllPets = true;
            ScratchProduct.Start();
            try
            {
                FightBattlePet.StartFight(Unit("Small Frog").Guid);
            }
            finally
            {
                Products.DisposeProduct();
                FightBattlePet.CaptureAllPets = false;
            }
            Assert.False(Unit("Small Frog").IsValid);
            // One collected pet of species 419, the frog's, shows that the capture happened.
            Assert.Equal(1, Lua.LuaDoString<int>("return C_PetJournal.GetNumCollectedInfo(419)"));
        }

        /// <summary>
        /// Both bag slots are filled, so the bags are full. The Rabbit Foot has Quality 0 and is
        /// expected to be sold. The Linen Cloth, at durability 5 of 20, is expected to be repaired
        /// to 20.
        /// </summary>
        [Fact]
        public void WithTheBagsFullThePoorItemsAreSoldAtTheVendorWhoRepairs()
        {
            GameWorld.Start(@"<Me Name='Hero' X='0' Y='0' Z='0'><Bag Slots='2'>
<Item Entry='3300' Name='Rabbit Foot' Quality='0' /><Item Entry='2589' Name='Linen Cloth' Durability='5' MaxDurability='20' /></Bag></Me>
<Unit Entry='1' Name='Smith' X='12' Y='0' Z='0' NpcFlags='4224' />".Replace('\'', '"'));
            ScratchProduct.Start();
            try
            {
                var toTown = new ToTown();
                Assert.True(toTown.NeedToRun);
                toTown.Run();
                Thread.Sleep(200);
                Assert.False(toTown.NeedToRun);
            }
            finally
            {
                Products.DisposeProduct();
            }
            Assert.Equal(0, Count("Rabbit Foot"));
            Assert.Equal(20, ObjectManager.GetObjectWoWItem().Single(i => i.Name == "Linen Cloth").Durability);
        }

        /// <summary>
        /// The trainer's Heroic Strike (id 78) is expected to be known afterwards, and NeedToRun
        /// turns false once its spells are learned.
        /// </summary>
        [Fact]
        public void TheTrainerTeachesItsSpellsOnceALevelAndTalentsAreLearnedTierByTier()
        {
            GameWorld.Start(@"<Me Name='Hero' Level='2' X='0' Y='0' Z='0' TalentPoints='2' />
<Unit Entry='1' Name='Trainer' X='10' Y='0' Z='0' NpcFlags='32'><Spell Id='78' Name='Heroic Strike' /></Unit>".Replace('\'', '"'));
            ScratchProduct.Start();
            try
            {
                var trainers = new Trainers();
                Assert.True(trainers.NeedToRun);
                trainers.Run();
                Assert.False(trainers.NeedToRun);

                var talents = new Talents();
                Assert.True(talents.NeedToRun);
                talents.Run();
                Assert.False(talents.NeedToRun);
            }
            finally
            {
                Products.DisposeProduct();
            }
            Assert.Equal(78u, new Spell("Heroic Strike", false).Id);
            // The expected true, false, true for talents 1, 2 and 4 shows where the two talent
            // points went.
            Assert.Equal(new[] {true, false, true}, new[] {1, 2, 4}.Select(i => Lua.LuaDoString<bool>("return select(5, GetTalentInfo(" + i + "))")));
        }

        /// <summary>
        /// The product is started before the world, and the world gives health 1 of 1000. Run is
        /// expected to return only once HealthPercent is back at 100.
        /// </summary>
        [Fact]
        public void OutOfCombatThePlayerRestsUntilItsHealthIsBack()
        {
            var regeneration = new Regeneration();
            ScratchProduct.Start();
            try
            {
                GameWorld.Start("<Me Name='Hero' Health='1' MaxHealth='1000' />".Replace('\'', '"'));
                Assert.True(regeneration.NeedToRun);
                regeneration.Run();
            }
            finally
            {
                Products.DisposeProduct();
            }
            Assert.Equal(100, ObjectManager.Me.HealthPercent);
        }
    }
}
