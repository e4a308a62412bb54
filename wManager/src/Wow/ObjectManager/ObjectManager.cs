/*
 * Reads the game's linked list of objects from its memory into a dictionary keyed by guid, and
 * answers queries over that dictionary. RefreshObjects builds a new dictionary on each pass,
 * reusing the wrappers from the previous one so that references held elsewhere keep following the
 * same object, and it points the single Me instance at the local player's node. The query methods
 * take no lock and read whichever dictionary the last refresh assigned, which it assigns whole, so
 * a half-built map is never seen. Create chooses each wrapper's class from the type field, and the
 * typed queries filter on those classes. A missing object comes back as a wrapper at address 0
 * rather than null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using robotManager.Helpful;
using wManager.Wow.Enums;
using wManager.Wow.Patchables;

namespace wManager.Wow.ObjectManager
{
    /// <summary>
    /// The game's objects, read from its object list by RefreshObjects (run by the Pulsator).
    /// </summary>
    public static class ObjectManager
    {
        /// <summary>
        /// Taken only by RefreshObjects, so two refreshes never walk the list at once; the queries
        /// below do not take it.
        /// </summary>
        private static readonly object _locker = new object();

        /// <summary>
        /// Replaced whole by each refresh, and by WowMemory.Attach with an empty one, so a caller
        /// that keeps the old reference keeps a stale map.
        /// </summary>
        public static Dictionary<ulong, WoWObject> ObjectDictionary { get; set; } = new Dictionary<ulong, WoWObject>();

        /// <summary>
        /// One instance for the whole run: refreshes only move its address, so code holding Me
        /// never needs to fetch it again.
        /// </summary>
        public static WoWLocalPlayer Me { get; private set; } = new WoWLocalPlayer(0);

        public static WoWUnit Target
        {
            get
            {
                ulong guid = Memory.WowMemory.Memory.ReadUInt64((uint) Addresses.GameInfo.targetGuid);
                // A target guid of 0, one not in the dictionary, or one whose wrapper is not a
                // WoWUnit all give a new WoWUnit at address 0.
                return GetObjectByGuid(guid) as WoWUnit ?? new WoWUnit(0);
            }
        }

        /// <summary>
        /// Walks the game's object list: objects already known keep their wrapper, at their new
        /// address; the others get one of their type.
        /// </summary>
        public static void RefreshObjects()
        {
            lock (_locker)
            {
                try
                {
                    var memory = Memory.WowMemory.Memory;
                    uint objectManager = memory.ReadUInt32((uint) Addresses.ObjectManager.clientConnection);
                    // With no client connection the pass ends here and the previous dictionary and
                    // Me stay as they were.
                    if (objectManager == 0)
                        return;
                    ulong localGuid = memory.ReadUInt64(objectManager + (uint) Addresses.ObjectManager.localGuid);
                    // The previous map is kept only as a lookup, so that an object seen last pass
                    // keeps its wrapper instance.
                    var old = ObjectDictionary;
                    var objects = new Dictionary<ulong, WoWObject>();
                    uint address = memory.ReadUInt32(objectManager + (uint) Addresses.ObjectManager.firstObject);
                    // The walk stops at a zero address or at one with its lowest bit set.
                    while (address != 0 && (address & 1) == 0)
                    {
                        ulong guid = memory.ReadUInt64(address + (uint) Addresses.ObjectManager.objectGuid);
                        WoWObject wowObject;
                        // The local player always goes to the Me instance and is never given a new
                        // wrapper, even when the old map holds it.
                        if (guid == localGuid)
                        {
                            Me.UpdateAddress(address);
                            wowObject = Me;
                        }
                        else if (old.TryGetValue(guid, out wowObject))
                            wowObject.UpdateAddress(address);
                        else
                            wowObject = Create(address, (WoWObjectType) memory.ReadInt32(address + 0x14));
                        // The indexer is used rather than Add, so a guid met twice in the list
                        // keeps the last node and does not throw.
                        objects[guid] = wowObject;
                        address = memory.ReadUInt32(address + (uint) Addresses.ObjectManager.nextObject);
                    }
                    // When the local guid was not in the list, Me is put at address 0, the state
                    // that the getters checking BaseAddress treat as no object.
                    if (!objects.ContainsKey(localGuid))
                        Me.UpdateAddress(0);
                    // On an exception this line is not reached, and the previous dictionary stays
                    // in use.
                    ObjectDictionary = objects;
                }
                catch (Exception e)
                {
                    Logging.WriteError("ObjectManager > RefreshObjects(): " + e, true);
                }
            }
        }

        /// <summary>
        /// Only WoWPlayer is made for players; the local player gets no wrapper here, because the
        /// walk hands it to Me. A type not listed gets a plain WoWObject.
        /// </summary>
        private static WoWObject Create(uint address, WoWObjectType type)
        {
            switch (type)
            {
                case WoWObjectType.Item:
                    return new WoWItem(address);
                case WoWObjectType.Container:
                    return new WoWContainer(address);
                case WoWObjectType.Unit:
                    return new WoWUnit(address);
                case WoWObjectType.Player:
                    return new WoWPlayer(address);
                case WoWObjectType.GameObject:
                    return new WoWGameObject(address);
                case WoWObjectType.Corpse:
                    return new WoWCorpse(address);
            }
            return new WoWObject(address);
        }

        private static List<T> GetObjects<T>() where T : WoWObject
        {
            // OfType also yields subclasses (WoWPlayer is a WoWUnit, WoWContainer is a WoWItem),
            // hence the exclusions in the methods below. The result is a copy, so it can be kept
            // while the dictionary is replaced.
            return ObjectDictionary.Values.OfType<T>().ToList();
        }

        /// <summary>
        /// The object of that guid, or an object at address 0 (not valid) when there is none.
        /// </summary>
        public static WoWObject GetObjectByGuid(ulong guid)
        {
            WoWObject wowObject;
            // A guid of 0 is never looked up and always gives the invalid object.
            return guid != 0 && ObjectDictionary.TryGetValue(guid, out wowObject) ? wowObject : new WoWObject(0);
        }

        public static List<WoWUnit> GetObjectWoWUnit()
        {
            // Players are dropped, because WoWPlayer derives from WoWUnit and would otherwise be
            // listed here.
            return GetObjects<WoWUnit>().Where(u => !(u is WoWPlayer)).ToList();
        }

        public static List<WoWPlayer> GetObjectWoWPlayer()
        {
            // Me is the same instance as its dictionary entry, so a reference comparison is enough
            // to leave it out.
            return GetObjects<WoWPlayer>().Where(p => p != Me).ToList();
        }

        public static List<WoWGameObject> GetObjectWoWGameObject()
        {
            return GetObjects<WoWGameObject>();
        }

        public static List<WoWItem> GetObjectWoWItem()
        {
            // Containers derive from WoWItem and are dropped here; GetObjectWoWContainer lists
            // them on their own.
            return GetObjects<WoWItem>().Where(i => !(i is WoWContainer)).ToList();
        }

        public static List<WoWContainer> GetObjectWoWContainer()
        {
            return GetObjects<WoWContainer>();
        }

        public static List<WoWUnit> GetWoWUnitByEntry(int entry)
        {
            return GetObjectWoWUnit().Where(u => u.Entry == entry).ToList();
        }

        public static List<WoWUnit> GetWoWUnitByEntry(List<int> entries)
        {
            return GetObjectWoWUnit().Where(u => entries.Contains(u.Entry)).ToList();
        }

        public static List<WoWUnit> GetWoWUnitByName(string name)
        {
            return GetObjectWoWUnit().Where(u => string.Equals(u.Name, name, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        public static List<WoWUnit> GetWoWUnitHostile()
        {
            // This relies on the numeric order of WoWUnitReaction: Hostile and every value below
            // it count. Dead units are left out.
            return GetObjectWoWUnit().Where(u => u.Reaction <= WoWUnitReaction.Hostile && u.IsAlive).ToList();
        }

        public static List<WoWUnit> GetWoWUnitLootable()
        {
            return GetObjectWoWUnit().Where(u => u.IsLootable).ToList();
        }

        public static List<WoWGameObject> GetWoWGameObjectByEntry(List<int> entries)
        {
            return GetObjectWoWGameObject().Where(o => entries.Contains(o.Entry)).ToList();
        }

        public static List<WoWGameObject> GetWoWGameObjectByName(List<string> names)
        {
            // An object is kept when its name equals any of the names, whatever the case.
            return GetObjectWoWGameObject().Where(o => names.Any(n => string.Equals(n, o.Name, StringComparison.OrdinalIgnoreCase))).ToList();
        }

        public static List<WoWGameObject> GetWoWGameObjectByName(string name)
        {
            return GetWoWGameObjectByName(new List<string> {name});
        }

        /// <summary>
        /// The game objects that can be gathered: herbs, veins and chests (the game's chest type).
        /// </summary>
        public static List<WoWGameObject> GetWoWGameObjectForFarm()
        {
            // Only GOType 3 is kept.
            return GetObjectWoWGameObject().Where(o => o.GOType == 3).ToList();
        }

        /// <summary>
        /// The nearest of the units, or a unit at address 0 (not valid) for none.
        /// </summary>
        public static WoWUnit GetNearestWoWUnit(List<WoWUnit> units, bool ignoreBlackList = false)
        {
            // When ignoreBlackList is true, the blacklisted guids are dropped before the sort.
            // Each distance reads both positions from memory. An empty result gives a WoWUnit at
            // address 0.
            return units.Where(u => !ignoreBlackList || !wManagerSetting.IsBlackListed(u.Guid))
                       .OrderBy(u => u.GetDistance).FirstOrDefault() ?? new WoWUnit(0);
        }

        /// <summary>
        /// The nearest of the game objects, or one at address 0 (not valid) for none; by distance
        /// on the ground when distance2D.
        /// </summary>
        public static WoWGameObject GetNearestWoWGameObject(List<WoWGameObject> gameObjects, bool ignoreBlackList = false, bool distance2D = false)
        {
            // This works the same way as GetNearestWoWUnit; distance2D changes only the sort key.
            return gameObjects.Where(o => !ignoreBlackList || !wManagerSetting.IsBlackListed(o.Guid))
                       .OrderBy(o => distance2D ? o.GetDistance2D : o.GetDistance).FirstOrDefault() ?? new WoWGameObject(0);
        }
    }
}
