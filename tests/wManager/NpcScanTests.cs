/*
 * Checks the NPC scan state. Run twice over one world, it records each vendor, repairer and
 * mailbox it sees only once, tags each with a faction, and writes them to NpcDB's file. Its
 * background thread starts only when at least one scan option is set. NpcDB.ListNpc is static, so
 * it is cleared before the run.
 */
using System.Collections.Generic;
using System.Linq;
using robotManager.Helpful;
using wManager;
using wManager.Wow.Bot.States;
using wManager.Wow.Class;
using wManager.Wow.Helpers;
using Xunit;

namespace Bot.Tests.wManager
{
    public class NpcScanTests
    {
        /// <summary>
        /// Guard, Wolf and Chest are not expected in the record. Wolf carries the same NpcFlags as
        /// Vendor but has Reaction 1.
        /// </summary>
        private const string World =
            "<Me Name='Hero' X='0' Y='0' Z='0' />" +
            "<Unit Name='Vendor' Entry='100' X='5' Y='0' Z='0' NpcFlags='128' />" +
            "<Unit Name='Smith' Entry='101' X='0' Y='5' Z='0' NpcFlags='4096' />" +
            "<Unit Name='Baker' Entry='102' X='5' Y='5' Z='0' NpcFlags='512' />" +
            "<Unit Name='Guard' Entry='103' X='8' Y='8' Z='0' NpcFlags='2' />" +
            "<Unit Name='Wolf' Entry='104' X='9' Y='9' Z='0' NpcFlags='128' Reaction='1' />" +
            "<GameObject Name='Mailbox' Entry='32000' X='10' Y='10' Z='0' Type='19' />" +
            "<GameObject Name='Chest' Entry='32001' X='12' Y='10' Z='0' Type='3' />";

        [Fact]
        public void TheScanRecordsTheVendorsRepairersAndMailboxesItSeesOnce()
        {
            GameWorld.Start(World.Replace('\'', '"'));
            NpcDB.ListNpc.Clear();
            wManagerSetting.CurrentSetting.NpcScanVendor = wManagerSetting.CurrentSetting.NpcScanRepair = wManagerSetting.CurrentSetting.NpcScanMailboxes = true;
            var scan = new NPCScanState();

            scan.Run();
            // The second Run sees the same world and must add nothing, which the four-entry list
            // checks.
            scan.Run();

            Assert.Equal(new[] {"Vendor:Vendor", "Smith:Repair", "Baker:Vendor", "Mailbox:Mailbox"}, NpcDB.ListNpc.Select(n => n.Name + ":" + n.Type));
            Assert.All(NpcDB.ListNpc, n => Assert.Equal(Npc.FactionType.Alliance, n.Faction));
            // The file holds the same four entries, so the scan saves what it records.
            Assert.Equal(4, XmlSerializer.Deserialize<List<Npc>>(NpcDB.FilePath).Count);
        }

        [Fact]
        public void TheScanStartsOnlyWithSomethingToScan()
        {
            GameWorld.Start(World.Replace('\'', '"'));
            var setting = wManagerSetting.CurrentSetting;
            setting.NpcScanVendor = setting.NpcScanRepair = setting.NpcScanAuctioneer = setting.NpcScanMailboxes = false;
            // With all four options off, LaunchNewThread does not start the thread.
            NPCScanState.LaunchNewThread();
            Assert.False(NPCScanState.ThreadIsLaunched());

            setting.NpcScanMailboxes = true;
            NPCScanState.LaunchNewThread();
            Assert.True(NPCScanState.ThreadIsLaunched());
            NPCScanState.StopThread();
            Assert.False(NPCScanState.ThreadIsLaunched());
        }
    }
}
