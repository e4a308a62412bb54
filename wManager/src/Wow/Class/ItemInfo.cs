/*
 * Fetches an item's name, link, quality, levels, type, stack size, equip slot, texture and sell
 * price from the game client through a Lua GetItemInfo call. Results are cached in a static
 * dictionary keyed by item id. Both constructors go through DoInfos, which resets every property
 * to a sentinel. On a cache hit it copies values from the cached instance; otherwise it runs the
 * Lua query and parses the '&'-joined reply. One lock object guards both the dictionary and the
 * Lua call, so queries from different threads run one at a time. Exceptions are logged rather than
 * thrown.
 */
using System;
using System.Collections.Generic;
using robotManager.Helpful;
using wManager.Wow.Helpers;

namespace wManager.Wow.Class
{
    public class ItemInfo
    {
        /// <summary>
        /// Each value is the first instance that resolved its id, and later instances copy its
        /// properties instead of querying again. Nothing in this class removes entries, so a cached
        /// item keeps its first answer.
        /// </summary>
        private static Dictionary<int, ItemInfo> _dicItemInfos = new Dictionary<int, ItemInfo>();
        private static readonly object LockItemInfo = new object();

        public ItemInfo(int itemId)
        {
            try
            {
                DoInfos(itemId);
            }
            catch (Exception e)
            {
                Logging.WriteError("ItemsManager > ItemInfo(int): " + e, true);
            }
        }

        public ItemInfo(string nameItem)
        {
            try
            {
                // If the name lookup throws, DoInfos never runs. The properties then stay at their
                // type defaults (null strings, zero numbers) rather than the -1 and empty-string
                // sentinels.
                DoInfos((int) ItemsManager.GetIdByName(nameItem));
            }
            catch (Exception e)
            {
                Logging.WriteError("ItemsManager > ItemInfo(string): " + e, true);
            }
        }

        public string ItemEquipLoc { get; private set; }

        public int ItemLevel { get; private set; }

        public string ItemLink { get; private set; }

        public int ItemMinLevel { get; private set; }

        public string ItemName { get; private set; }

        public int ItemRarity { get; private set; }

        public int ItemSellPrice { get; private set; }

        public int ItemStackCount { get; private set; }

        public string ItemSubType { get; private set; }

        public string ItemTexture { get; private set; }

        public string ItemType { get; private set; }

        private void DoInfos(int itemId)
        {
            try
            {
                // Sentinels: empty strings and -1 numbers mean unknown. Callers see these when the
                // id is zero or negative or when the client returns nothing.
                ItemName = string.Empty;
                ItemLink = string.Empty;
                ItemRarity = -1;
                ItemLevel = -1;
                ItemMinLevel = -1;
                ItemType = string.Empty;
                ItemSubType = string.Empty;
                ItemStackCount = -1;
                ItemEquipLoc = string.Empty;
                ItemTexture = string.Empty;
                ItemSellPrice = -1;

                if (itemId <= 0)
                    return;

                ItemInfo itemInfo;
                lock (LockItemInfo)
                    _dicItemInfos.TryGetValue(itemId, out itemInfo);
                if (itemInfo == null)
                {
                    string getItemInfosLua;
                    lock (LockItemInfo)
                    {
                        // The Lua checks the first GetItemInfo result for nil and returns '' in
                        // that case. Otherwise it returns the eleven values joined by '&', in the
                        // order parsed below.
                        getItemInfosLua = Lua.LuaDoString<string>(
                        String.Format("local n = GetItemInfo({0});" +
                                      "if n ~=nil then local Name, ItemLink, Quality, iLevel, reqLevel, Class, Subclass, stackCount, EquipLoc, itemTexture, itemSellPrice = GetItemInfo({0});" +
                                      " return Name" +
                                      "..'&'..ItemLink" +
                                      "..'&'..Quality" +
                                      "..'&'..iLevel" +
                                      "..'&'..reqLevel" +
                                      "..'&'.. Class" +
                                      "..'&'..Subclass" +
                                      "..'&'.. stackCount" +
                                      "..'&'.. EquipLoc" +
                                      "..'&'.. itemTexture" +
                                      "..'&'.. itemSellPrice  else return '' end;", itemId));
                    }
                    // An empty or whitespace reply leaves the sentinels and adds nothing to the
                    // cache, so a later ItemInfo for the same id queries the client again.
                    if (string.IsNullOrWhiteSpace(getItemInfosLua))
                        return;
                    
                    // Fields are read by position, 0 to 10. For example,
                    // "Name&Link&1&5&0&Type&Sub&20&&Tex&13" gives ItemRarity 1, ItemLevel 5,
                    // ItemMinLevel 0, ItemStackCount 20, an empty ItemEquipLoc and ItemSellPrice
                    // 13, with numbers going through Others.ParseInt.
                    string[] processing = getItemInfosLua.Split('&');
                    ItemName = processing[0];
                    ItemLink = processing[1];
                    ItemRarity = Others.ParseInt(processing[2]);
                    ItemLevel = Others.ParseInt(processing[3]);
                    ItemMinLevel = Others.ParseInt(processing[4]);
                    ItemType = processing[5];
                    ItemSubType = processing[6];
                    ItemStackCount = Others.ParseInt(processing[7]);
                    ItemEquipLoc = processing[8];
                    ItemTexture = processing[9];
                    ItemSellPrice = Others.ParseInt(processing[10]);

                    // Only a real name is cached. A blank name or "?" is kept on this instance but
                    // not stored, so the id is asked for again next time.
                    if (!string.IsNullOrWhiteSpace(ItemName) && ItemName != "?")
                    {
                        lock (LockItemInfo)
                            _dicItemInfos.Add(itemId, this);
                    }
                }
                else
                {
                    // Get it out of the cache
                    ItemName = itemInfo.ItemName;
                    // Values are copied property by property, so this object does not change if
                    // the cache entry is replaced.
                    ItemLink = itemInfo.ItemLink;
                    ItemRarity = itemInfo.ItemRarity;
                    ItemLevel = itemInfo.ItemLevel;
                    ItemMinLevel = itemInfo.ItemMinLevel;
                    ItemType = itemInfo.ItemType;
                    ItemSubType = itemInfo.ItemSubType;
                    ItemStackCount = itemInfo.ItemStackCount;
                    ItemEquipLoc = itemInfo.ItemEquipLoc;
                    ItemTexture = itemInfo.ItemTexture;
                    ItemSellPrice = itemInfo.ItemSellPrice;
                }
            }
            catch (Exception exception)
            {
                // A reply with fewer than eleven fields makes an index go out of range here. The
                // error is logged, and the properties keep whatever was assigned before the
                // failure.
                Logging.WriteError("[ItemInfo] Exception: " + exception, true);
            }
        }
    }
}
