/*
 * Holds one character's settings, loaded lazily into a shared instance and saved to a file named
 * after the character and realm, together with a session blacklist kept only in static memory. The
 * blacklist has three parts: object guids with optional expiry timers, circular zones and NPC
 * entry ids, all guarded by locking _blackList. Zones are also copied into PathFinder.DangerAreas,
 * which has its own lock. Each Add method first asks plug-ins through OthersEvents and stores
 * nothing when one returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using robotManager.Helpful;
using wManager.Events;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;

namespace wManager
{
    /// <summary>
    /// The settings of the game-client library, per character, and the session's blacklist.
    /// </summary>
    [Serializable]
    public class wManagerSetting : Settings
    {
        private static wManagerSetting _currentSetting;
        /// <summary>
        /// Guards the shared settings instance; Load takes it again from inside CurrentSetting,
        /// which works because C# locks are re-entrant on the same thread.
        /// </summary>
        private static readonly object _locker = new object();

        public int ReadObjectManagerFTS = 20;
        public string CustomClass = "";
        public bool UseMount = true;
        public string GroundMountName = "";
        public string FlyingMountName = "";
        public string AquaticMountName = "";
        public bool AttackBeforeBeingAttacked = true;
        public bool IgnoreFightGoundMount;
        public bool IgnoreFightWhenInMove;
        public bool BlackListZoneWhereDead;
        public bool BlackListTrainingDummy = true;
        public bool BlackListIfNotCompletePath = true;
        public int BlacklistUnitDefaultTimeMs = 120000;
        public int BlacklistGameObjectDefaultTimeMs = 120000;
        public List<string> IgnoredNerbyPlayer = new List<string>();
        public List<int> ListHarvest = new List<int>();
        public List<string> ListHarvestByName = new List<string>();
        public List<int> BlackListHarvest = new List<int>();
        public List<string> BlackListHarvestByName = new List<string>();
        public bool HarvestDuringLongMove = true;
        public float HarvestAvoidPlayersRadius;
        public float SearchRadiusObjects = 60;
        public float MaxZDistanceFarm = 50;
        public bool SkipInOutDoors;
        public bool Milling;
        public bool MillingInTown;
        public List<string> MillingList = new List<string>();
        public int MillingTime = 20;
        public List<string> ProspectingList = new List<string>();
        public bool NpcScanRepair = true;
        public bool NpcScanVendor = true;
        public bool NpcScanAuctioneer = true;
        public bool NpcScanMailboxes = true;
        public int PathFinderRequestTimeoutMs = 35000;
        public bool PathFinderRequestLog;
        public bool IgnoreServerRoadsWater;
        public float OffMeshConnectionsSearchDistance = 500;
        public MyMacro MyMacro1 = new MyMacro();
        public MyMacro MyMacro2 = new MyMacro();
        public MyMacro MyMacro3 = new MyMacro();
        public MyMacro MyMacro4 = new MyMacro();

        public static wManagerSetting CurrentSetting
        {
            get
            {
                lock (_locker)
                {
                    // The first read loads from disk, so later reads return the same instance
                    // until the setter or another Load replaces it.
                    if (_currentSetting == null)
                        Load();
                    return _currentSetting;
                }
            }
            // The setter does not take _locker.
            set { _currentSetting = value; }
        }

        public static string FilePath
        {
            // Each character and realm pair gets its own file, built from a name such as
            // "Name.Realm" under the "wManager" folder.
            get { return AdviserFilePathAndName("wManager", ObjectManager.Me.Name + "." + Usefuls.RealmName); }
        }

        public bool Save()
        {
            try
            {
                return Save(FilePath);
            }
            catch (Exception e)
            {
                // A failed save is logged and reported as false rather than thrown.
                Logging.WriteError("wManagerSetting > Save(): " + e, true);
            }
            return false;
        }

        /// <summary>
        /// The character's settings, or the defaults when it has none or they cannot be read.
        /// </summary>
        public static bool Load()
        {
            lock (_locker)
            {
                try
                {
                    string path = FilePath;
                    // A missing file and a read error both fall through to fresh defaults, and
                    // both return false.
                    if (System.IO.File.Exists(path))
                    {
                        _currentSetting = Load<wManagerSetting>(path);
                        return true;
                    }
                }
                catch (Exception e)
                {
                    Logging.WriteError("wManagerSetting > Load(): " + e, true);
                }
                _currentSetting = new wManagerSetting();
                return false;
            }
        }

        /// <summary>
        /// A macro of the user's: its text is run in the game while its condition, Lua code that
        /// returns true or false, holds. Without text or condition it never runs.
        /// </summary>
        [Serializable]
        public class MyMacro
        {
            public string Macro = "";
            public string Condition = "";

            public bool Conditions()
            {
                // The Lua condition is evaluated only when both texts are non-blank, thanks to
                // short-circuit evaluation.
                return !string.IsNullOrWhiteSpace(Macro) && !string.IsNullOrWhiteSpace(Condition) && Lua.LuaDoString<bool>(Condition);
            }

            public void Use()
            {
                Lua.RunMacroText(Macro);
            }
        }

        #region Blacklist

        /// <summary>
        /// A null timer means the guid stays blacklisted until ClearBlacklist; a timer that is
        /// ready means the entry has expired.
        /// </summary>
        private static readonly Dictionary<ulong, Timer> _blackList = new Dictionary<ulong, Timer>();
        private static readonly List<BlackListSerializable.Blackspot> _blackListZones = new List<BlackListSerializable.Blackspot>();
        private static readonly List<int> _blackListNpcEntries = new List<int>();

        public static void ClearBlacklist()
        {
            lock (_blackList)
            {
                _blackList.Clear();
                _blackListZones.Clear();
                _blackListNpcEntries.Clear();
            }
            // DangerAreas is cleared under its own lock, after the _blackList lock is released, so
            // zones added by AddBlackListZone are removed from the pathfinder too.
            lock (PathFinder.DangerAreas)
                PathFinder.DangerAreas.Clear();
        }

        /// <summary>
        /// Ignores the object for that time (until cleared when it is zero or less), unless a
        /// plug-in cancels it.
        /// </summary>
        public static void AddBlackList(ulong guid, int timeInMilisec = -1, bool isSessionBlacklist = false)
        {
            // A true result means a plug-in handled or cancelled the addition.
            if (OthersEvents.InvokeAddBlackListGuid(guid, timeInMilisec, isSessionBlacklist))
                return;
            lock (_blackList)
                _blackList[guid] = timeInMilisec > 0 ? new Timer(timeInMilisec) : null;
        }

        public static void AddBlackListZone(BlackListSerializable.Blackspot blackspot, bool isSessionBlacklist = false)
        {
            if (OthersEvents.InvokeAddBlacklistZone(blackspot, isSessionBlacklist))
                return;
            lock (_blackList)
                _blackListZones.Add(blackspot);
            lock (PathFinder.DangerAreas)
                PathFinder.DangerAreas.Add(new PathFinder.DangerArea {Position = blackspot.GetPosition(), Radius = blackspot.Radius, AreaType = blackspot.TypeArea});
        }

        public static void AddBlackListNpcEntry(int entry, bool isSessionBlacklist = false)
        {
            if (OthersEvents.InvokeAddBlackListNpcEntry(entry, isSessionBlacklist))
                return;
            // Entries are deduplicated, unlike zones.
            lock (_blackList)
                if (!_blackListNpcEntries.Contains(entry))
                    _blackListNpcEntries.Add(entry);
        }

        /// <summary>
        /// The objects now blacklisted stay so for the rest of the product's session.
        /// </summary>
        public static void AddToBlacklistCurrentProductSession()
        {
            // The keys are copied with ToList because the loop writes to the dictionary while
            // going through them; setting each value to null removes any expiry.
            lock (_blackList)
                foreach (var guid in _blackList.Keys.ToList())
                    _blackList[guid] = null;
        }

        public static bool IsBlackListed(ulong guid)
        {
            lock (_blackList)
            {
                Timer timer;
                if (!_blackList.TryGetValue(guid, out timer))
                    return false;
                // Expired entries are removed only when checked here, so the dictionary can keep
                // stale guids until they are next queried.
                if (timer == null || !timer.IsReady)
                    return true;
                _blackList.Remove(guid);
                return false;
            }
        }

        public static bool IsBlackListedNpcEntry(int entry)
        {
            lock (_blackList)
                return _blackListNpcEntries.Contains(entry);
        }

        /// <summary>
        /// In a blacklisted zone of this continent (or of every continent).
        /// </summary>
        public static bool IsBlackListedZone(Vector3 position)
        {
            // The continent is read before the lock is taken, so the lock is never held during the
            // game read.
            var continent = (Wow.Enums.ContinentId) Usefuls.ContinentId;
            lock (_blackList)
                return _blackListZones.Any(z => (z.Continent == Wow.Enums.ContinentId.None || z.Continent == continent) &&
                                                z.GetPosition().DistanceTo(position) <= z.Radius);
        }

        /// <summary>
        /// True when more than two hostile units stand within 20 yards of the object, which is
        /// then blacklisted for that time.
        /// </summary>
        public static bool MaxUnitNearest(WoWObject wowObject, int blackListTimeMs)
        {
            // The 20-yard test is inclusive. With three hostiles in range the object is
            // blacklisted and true is returned; with two, false is returned and nothing is added.
            if (ObjectManager.GetWoWUnitHostile().Count(u => u.Position.DistanceTo(wowObject.Position) <= 20) <= 2)
                return false;
            Logging.Write("Too many hostile units near " + wowObject.Name + ", blacklist");
            AddBlackList(wowObject.Guid, blackListTimeMs);
            return true;
        }

        public static bool IsBlackListedAllConditions(WoWObject wowObject)
        {
            // The checks short-circuit in the order guid, entry, zone; the guid check may also
            // remove an expired entry as a side effect.
            return IsBlackListed(wowObject.Guid) || IsBlackListedNpcEntry(wowObject.Entry) || IsBlackListedZone(wowObject.Position);
        }

        #endregion
    }
}
