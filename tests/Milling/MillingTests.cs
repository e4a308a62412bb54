/*
 * Runs the Milling product through ProductRun against a character with four herbs in its bags,
 * then checks the casts in the log, the message boxes counted and what is left in the bags. The
 * world is written with single quotes, and each test turns them into double quotes before
 * GameWorld.Start. Count sums stack sizes over every bag item with the given name, so split stacks
 * such as the two Peacebloom stacks count as one total.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using wManager;
using wManager.Wow.ObjectManager;
using Xunit;

namespace Bot.Tests.Milling
{
    public class MillingTests
    {
        /// <summary>
        /// Peacebloom is split into a stack of 3 in the first bag and 7 in the pouch, 10 in all;
        /// each herb gives 2 of the pigment named in its Gives element.
        /// </summary>
        private const string Herbs = @"<Me Name='Hero'><Spell Id='51005' Name='Milling' CastTimeMs='100' OnItem='true' />
<Bag><Item Entry='2447' Name='Peacebloom' Count='3'><Gives Entry='39151' Name='Alabaster Pigment' Count='2' /></Item>
<Item Entry='785' Name='Mageroyal' Count='5'><Gives Entry='39151' Name='Alabaster Pigment' Count='2' /></Item>
<Item Entry='2449' Name='Earthroot' Count='10'><Gives Entry='39151' Name='Alabaster Pigment' Count='2' /></Item>
<Item Entry='2450' Name='Briarthorn' Count='4'><Gives Entry='39334' Name='Dusky Pigment' Count='2' /></Item></Bag>
<Bag Entry='4496' Name='Small Brown Pouch' Slots='6'><Item Entry='2447' Name='Peacebloom' Count='7'><Gives Entry='39151' Name='Alabaster Pigment' Count='2' /></Item></Bag></Me>";

        private static int Count(string name)
        {
            return ObjectManager.GetObjectWoWItem().Where(i => i.Name == name).Sum(i => i.StackCount);
        }

        [Fact]
        public void MillingFromProductsMillsEachListedStackOfFiveAndStops()
        {
            GameWorld.Start(Herbs.Replace('\'', '"'));
            wManagerSetting.CurrentSetting.MillingList = new List<string> {"Peacebloom", "Mageroyal", "Briarthorn"};
            int messageBoxes;
            // Blocks until the product stops itself, closing and counting any message box it shows
            // along the way.
            string log = ProductRun.StartUntilStopped("Milling", out messageBoxes);
            Assert.Equal(0, messageBoxes);
            Assert.Contains("[Game] cast Milling on Peacebloom", log);
            Assert.Contains("[Game] cast Milling on Mageroyal", log);
            Assert.DoesNotContain("on Earthroot", log);
            Assert.DoesNotContain("on Briarthorn", log);
            Assert.DoesNotContain("cannot cast", log);
            // This log line shows the product disabled itself once its work was done.
            Assert.Contains("[Milling] --> Disable.", log);
            // Expected counts: the Peacebloom stack of 7 is milled once down to 2 and the 3 stack
            // is under five, leaving 5; Mageroyal 5 less 5 is 0; Earthroot is unlisted and keeps
            // 10; Briarthorn's 4 is under five and is never cast on; two millings at 2 pigments
            // each make 4 Alabaster Pigment.
            Assert.Equal(new[] {5, 0, 10, 4, 4}, new[] {"Peacebloom", "Mageroyal", "Earthroot", "Briarthorn", "Alabaster Pigment"}.Select(Count));
        }

        [Fact]
        public void MillingStoppedByTheUserEndsItsRun()
        {
            GameWorld.Start(Herbs.Replace('\'', '"'));
            wManagerSetting.CurrentSetting.MillingList = new List<string> {"Earthroot"};
            int messageBoxes;
            // The stop text makes ProductRun stop the product as soon as the first Earthroot cast
            // shows in the output.
            ProductRun.StartUntilStopped("Milling", out messageBoxes, "[Game] cast Milling on Earthroot");
            // The wait gives a run that kept going time to mill again: Earthroot 10 less one
            // milling of 5 is 5, and a second milling would bring it to 0.
            Thread.Sleep(3000);
            Assert.Equal(5, Count("Earthroot"));
        }

        [Fact]
        public void WithAnEmptyListMillingShowsItsMessageAndStops()
        {
            GameWorld.Start(Herbs.Replace('\'', '"'));
            wManagerSetting.CurrentSetting.MillingList = new List<string>();
            int messageBoxes;
            string log = ProductRun.StartUntilStopped("Milling", out messageBoxes);
            // An empty list makes the product show exactly one message box, which ProductRun
            // closes, and cast nothing, so Peacebloom stays at 3 plus 7.
            Assert.Equal(1, messageBoxes);
            Assert.DoesNotContain("cast Milling", log);
            Assert.Equal(10, Count("Peacebloom"));
        }
    }
}
