using System;
using System.Collections.Generic;
using robotManager.Helpful;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;

namespace Auction.Bot
{
    /// <summary>
    /// Per-character options of the auction bot: how often it checks the auction house, and the
    /// items it buys and sells, edited in the panel's grids.
    /// </summary>
    [Serializable]
    public class AuctionSettings : Settings
    {
        public int CheckEvery;
        public bool UseMailbox;
        public List<ItemBuyEntry> BuyItems = new List<ItemBuyEntry>();
        public List<ItemSellEntry> SellItems = new List<ItemSellEntry>();

        public bool Save()
        {
            try
            {
                return base.Save(AdviserFilePathAndName("AuctionSettings", ObjectManager.Me.Name + "." + Usefuls.RealmName));
            }
            catch (Exception e)
            {
                Logging.WriteError("AuctionSettings > Save(): " + e, true);
                return false;
            }
        }

        /// <summary>
        /// True when an existing file was read; with no file, defaults are installed.
        /// </summary>
        public static bool Load()
        {
            try
            {
                if (System.IO.File.Exists(AdviserFilePathAndName("AuctionSettings", ObjectManager.Me.Name + "." + Usefuls.RealmName)))
                {
                    CurrentSetting = Load<AuctionSettings>(AdviserFilePathAndName("AuctionSettings", ObjectManager.Me.Name + "." + Usefuls.RealmName));
                    return true;
                }
                CurrentSetting = new AuctionSettings();
            }
            catch (Exception e)
            {
                Logging.WriteError("AuctionSettings > Load(): " + e, true);
            }
            return false;
        }

        private static AuctionSettings _currentSetting;

        /// <summary>
        /// Loaded on first use: the settings panel reads it, and this part's bot is not here to
        /// load it first.
        /// </summary>
        public static AuctionSettings CurrentSetting
        {
            get
            {
                if (_currentSetting == null)
                    Load();
                return _currentSetting;
            }
            set { _currentSetting = value; }
        }
    }

    /// <summary>
    /// An item to buy, at most at MaxPrice (copper) a piece. The properties are the grid's columns.
    /// </summary>
    [Serializable]
    public class ItemBuyEntry
    {
        public string ItemName { get; set; }
        public int MaxPrice { get; set; }
    }

    /// <summary>
    /// An item to sell, at SellPrice (copper) a piece. The properties are the grid's columns.
    /// </summary>
    [Serializable]
    public class ItemSellEntry
    {
        public string ItemName { get; set; }
        public int SellPrice { get; set; }
    }
}
