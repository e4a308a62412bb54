/*
 * Runs the Prospecting product through ProductRun on a character carrying Copper, Tin and Iron
 * Ore, then checks how many casts it makes, which ores it leaves and which gems it produces. Count
 * totals stack sizes over every item of a name, so the two Tin Ore stacks are summed.
 */
using System.Collections.Generic;
using System.Linq;
using wManager;
using wManager.Wow.ObjectManager;
using Xunit;

namespace Bot.Tests.Prospecting
{
    public class ProspectingTests
    {
        /// <summary>
        /// Tin Ore is split into stacks of 4 and 10, and each ore names the gem it gives.
        /// </summary>
        private const string Ores = @"<Me Name='Hero'><Spell Id='31252' Name='Prospecting' CastTimeMs='100' OnItem='true' />
<Bag><Item Entry='2770' Name='Copper Ore' Count='10'><Gives Entry='774' Name='Malachite' /></Item>
<Item Entry='2771' Name='Tin Ore' Count='4'><Gives Entry='818' Name='Tigerseye' /></Item>
<Item Entry='2771' Name='Tin Ore' Count='10'><Gives Entry='818' Name='Tigerseye' /></Item>
<Item Entry='2772' Name='Iron Ore' Count='5'><Gives Entry='1705' Name='Lesser Moonstone' /></Item></Bag></Me>";

        private static int Count(string name)
        {
            return ObjectManager.GetObjectWoWItem().Where(i => i.Name == name).Sum(i => i.StackCount);
        }

        [Fact]
        public void ProspectingFromProductsProspectsEachListedStackOfFiveAndStops()
        {
            GameWorld.Start(Ores.Replace('\'', '"'));
            wManagerSetting.CurrentSetting.ProspectingList = new List<string> {"Copper Ore", "Tin Ore"};
            int messageBoxes;
            string log = ProductRun.StartUntilStopped("Prospecting", out messageBoxes);
            Assert.Equal(0, messageBoxes);
            // The Copper Ore stack of 10 holds two lots of five, so two casts; the Tin stack of 10
            // also gives two casts and its stack of 4 gives none.
            Assert.Equal(2, log.Split('\n').Count(l => l.Contains("[Game] cast Prospecting on Copper Ore")));
            Assert.Equal(2, log.Split('\n').Count(l => l.Contains("[Game] cast Prospecting on Tin Ore")));
            Assert.DoesNotContain("cannot cast", log);
            Assert.DoesNotContain("on Iron Ore", log);
            // Expected counts: Copper 10 less 2 times 5 is 0; Tin keeps the 4 stack that is under
            // five; Iron is unlisted and keeps 5; one gem per cast makes 2 Malachite and 2
            // Tigerseye.
            Assert.Equal(new[] {0, 4, 5, 2, 2}, new[] {"Copper Ore", "Tin Ore", "Iron Ore", "Malachite", "Tigerseye"}.Select(Count));
        }

        [Fact]
        public void WithAnEmptyListProspectingShowsItsMessageAndStops()
        {
            GameWorld.Start(Ores.Replace('\'', '"'));
            wManagerSetting.CurrentSetting.ProspectingList = new List<string>();
            int messageBoxes;
            string log = ProductRun.StartUntilStopped("Prospecting", out messageBoxes);
            // An empty list shows exactly one message box and casts nothing, so Copper Ore keeps
            // its 10.
            Assert.Equal(1, messageBoxes);
            Assert.DoesNotContain("cast Prospecting", log);
            Assert.Equal(10, Count("Copper Ore"));
        }
    }
}
