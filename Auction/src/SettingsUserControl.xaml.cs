/*
 * WPF control for editing auction settings. The constructor builds the UI, translates its labels
 * and loads the current values into the controls. The two data grids get their lists from
 * properties that read and write `AuctionSettings.CurrentSetting` directly. Every mouse-leave and
 * key-up event saves, under one static lock.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Input;
using Auction.Bot;
using robotManager.Helpful;

namespace Auction
{
    public partial class SettingsUserControl : UserControl
    {
        public SettingsUserControl()
        {
            InitializeComponent();
            // Must come after `InitializeComponent`, which creates the named controls it
            // translates.
            this.Translate();
            Settings_Load();
        }

        private void Translate()
        {
            _chkUseMailbox.Translate();
            _lblCheckEvery.Translate();
            _lblSeconds.Translate();
            _lblBuyItems.Translate();
            _lblSellItems.Translate();
        }

        private void Save()
        {
            lock (_lockSaveAuction)
            {
                try
                {
                    uint num;
                    // If the text fails to parse, `CheckEvery` keeps its previous value.
                    if (Others.ParseUInt(this._txtCheckEvery.Text, out num))
                    {
                        AuctionSettings.CurrentSetting.CheckEvery = (int)num;
                    }
                    // `IsChecked` is nullable, so the indeterminate (null) state counts as
                    // unchecked.
                    AuctionSettings.CurrentSetting.UseMailbox = this._chkUseMailbox.IsChecked == true;
                    AuctionSettings.CurrentSetting.Save();
                }
                catch { }
            }
        }

        private void Settings_Load()
        {
            // With the control itself as `DataContext`, the grids' bindings resolve against this
            // control's properties, such as `BuyItemsLink`.
            this._dgBuyItems.DataContext = this;
            this._dgSellItems.DataContext = this;
            _chkUseMailbox.IsChecked = AuctionSettings.CurrentSetting.UseMailbox;
            _txtCheckEvery.Text = AuctionSettings.CurrentSetting.CheckEvery.ToString(CultureInfo.InvariantCulture);
        }

        public List<ItemBuyEntry> BuyItemsLink {
            // Returns the settings object's own list, not a copy.
            get { return AuctionSettings.CurrentSetting.BuyItems; }
            set { AuctionSettings.CurrentSetting.BuyItems = value; }
        }

        public List<ItemSellEntry> SellItemsLink {
            get { return AuctionSettings.CurrentSetting.SellItems; }
            set { AuctionSettings.CurrentSetting.SellItems = value; }
        }

        /// <summary>
        /// Static, so saves from every instance of this control run one at a time.
        /// </summary>
        private static readonly object _lockSaveAuction = new object();

        private void MouseLostFocus(object sender, MouseEventArgs e) { Save(); }

        private void SettingsKeyUp(object sender, KeyEventArgs e) { Save(); }

        private void AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            // Headers that are not strings keep their generated value.
            if (e.Column.Header is string)
                e.Column.Header = Others.ReplaceUpperCharBySpaceChar(e.Column.Header as string);
        }
    }
}
