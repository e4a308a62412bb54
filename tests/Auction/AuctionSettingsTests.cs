/*
 * Checks that the auction settings, including rows added to the buy and sell lists, are saved to a
 * per-character file and read back unchanged. The cached setting is cleared before the reread, so
 * the values come from the file.
 */
using System.IO;
using Auction.Bot;
using robotManager.Helpful;
using Xunit;

namespace Bot.Tests.Auction
{
    public class AuctionSettingsTests
    {
        [Fact]
        public void SettingsWithTheGridsItemsSaveAndLoadPerCharacter()
        {
            GameWorld.Start("<Me Name=\"Trader\" X=\"0\" Y=\"0\" Z=\"0\" />");
            // Removing this character's file first makes the Load below find nothing, whatever
            // earlier runs saved.
            File.Delete(Settings.AdviserFilePathAndName("AuctionSettings", "Trader.Test Realm"));
            Assert.False(AuctionSettings.Load());
            // The panel's grids add rows to these lists; its Save() sets the rest.
            AuctionSettings.CurrentSetting.BuyItems.Add(new ItemBuyEntry {ItemName = "Linen Cloth", MaxPrice = 40});
            AuctionSettings.CurrentSetting.SellItems.Add(new ItemSellEntry {ItemName = "Silverleaf", SellPrice = 25});
            AuctionSettings.CurrentSetting.CheckEvery = 300;
            AuctionSettings.CurrentSetting.UseMailbox = true;
            Assert.True(AuctionSettings.CurrentSetting.Save());

            // Read back as the panel reads it: loaded on first use.
            AuctionSettings.CurrentSetting = null;
            var setting = AuctionSettings.CurrentSetting;
            Assert.Equal(300, setting.CheckEvery);
            Assert.True(setting.UseMailbox);
            Assert.Equal("Linen Cloth", Assert.Single(setting.BuyItems).ItemName);
            Assert.Equal(40, setting.BuyItems[0].MaxPrice);
            Assert.Equal(25, Assert.Single(setting.SellItems).SellPrice);
        }
    }
}
