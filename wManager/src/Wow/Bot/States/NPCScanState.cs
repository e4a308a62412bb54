/*
 * Scans the objects around the character every 10 seconds. It records repair, vendor and
 * auctioneer NPCs and mailboxes in NpcDB, and, when extraction is on, collects collidable game
 * objects. Collected objects go into a shared static list that is written to GameObjects.txt. A
 * background thread sends them one by one, following the list with its own index. The state runs
 * in its own Engine, started by LaunchNewThread, and NeedToRun stops that engine once every scan
 * setting is off.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Threading;
using Newtonsoft.Json;
using Extensions = robotManager.Helpful.Extensions;
using robotManager.Helpful;
using wManager.Wow.Class;
using wManager.Wow.Enums;
using wManager.Wow.ObjectManager;
using wManager.Wow.Helpers;
using authManager;
using robotManager.FiniteStateMachine;

namespace wManager.Wow.Bot.States
{
    public class NPCScanState : State
    {
        /// <summary>
        /// Public lock held by Run for a whole scan, so other code holding it cannot overlap a
        /// scan.
        /// </summary>
        public static readonly object Locker = new object();
        private static string _webAddPOI = "http://poi-collector.example/POI/addPOI.php?poi=";
        /// <summary>
        /// Guids already examined in any scan; entries are only ever added, so each object is
        /// checked once per process. It also serves as the lock for loading the file.
        /// </summary>
        private static List<ulong> _gameObjectList = new List<ulong>();
        /// <summary>
        /// Null until LoadGameObjectFromFile fills it. After that, Run appends to it and the sender
        /// thread reads it, both under a lock on the list itself.
        /// </summary>
        private static List<GOFound> _gameObjectFounds;
        private static readonly string _gameObjectsFile = Path.Combine(Others.GetCurrentDirectory, @"Data\Game\", @"GameObjects.txt");
        /// <summary>
        /// Created unstarted so that StopThread and ThreadIsLaunched can read Running before any
        /// launch; LaunchNewThread replaces it.
        /// </summary>
        private static Engine _checkGOEngine = new Engine(false);
        /// <summary>
        /// Started at most once per process by LoadGameObjectFromFile and never stopped here;
        /// because it is a background thread, it does not keep the process alive.
        /// </summary>
        private static Thread _processFoundThread;
        /// <summary>
        /// Lets only one LaunchNewThread call at a time stop and replace the engine.
        /// </summary>
        private static object _sync = new object();
        /// <summary>
        /// Realms on which no objects are collected; Contains compares exactly, so case and spacing
        /// must match Usefuls.RealmName.
        /// </summary>
        private string[] _RealmFilter = new[] { "apkn yei", "area-52", "atiesh", "azuresong", "bleeding hollow", "dreadmist", "duskwood", "firemaw" };

        /// <summary>
        /// Minimum gap of 10 seconds between scans, restarted at the end of each Run.
        /// </summary>
        private readonly robotManager.Helpful.Timer _timeBeetweenScan = new robotManager.Helpful.Timer(10 * 1000);

        public NPCScanState()
        {
            // Scan upon logging
            _timeBeetweenScan.ForceReady();
        }

        public override string DisplayName => "NPCScan :  Main State";

        public static bool ExtractGameObjects
        {
            // Returns false whatever was set unless LoginServer.BaseUpToDate also holds.
            get { return LoginServer.BaseUpToDate && Var.GetVar<bool>("extractGameObjects"); }
            set { Var.SetVar("extractGameObjects", value);  }
        }

        // Game object loop
        private void ProcessFoundLoop()
        {
            string json;
            // Starts at the last index of the list as loaded, so entries read from the file are
            // not sent again; with 12 loaded entries, i is 11 and the first send is index 12.
            int i = _gameObjectFounds.Count - 1;
            while (true)
            {
                try
                {
                    // Sends at most one entry per 50 ms pass, and only while the product runs
                    // unpaused; entries added during a pause are sent later, in order.
                    if (Wow.Helpers.Conditions.ProductIsStartedNotInPause && (_gameObjectFounds.Count - 1) > i)
                    {
                        i++;
                        // The guid is replaced by null in what is sent. The entry is read under
                        // the scan's lock, so an Add in progress is not seen half done.
                        lock (_gameObjectFounds)
                        {
                            json = GZip.CompressInMemoryToBase64(JsonConvert.SerializeObject(
                                new GOFound(null, _gameObjectFounds[i].Name, _gameObjectFounds[i].Entry,
                                    _gameObjectFounds[i].ContinentName, _gameObjectFounds[i].TilePath,
                                    _gameObjectFounds[i].GameObjectType, _gameObjectFounds[i].Matrix, 0,
                                    _gameObjectFounds[i].ModelName, _gameObjectFounds[i].Server,
                                    _gameObjectFounds[i].Build)));
                        }
                        // Waits for the request before the next entry. The index has already moved
                        // on, so an entry whose request throws is not retried.
                        Others.GetRequest(_webAddPOI,
                            Wow.Helpers.PathFinderClass.Packets.GO.ToString() + "&Duel=" + json, false, wManagerSetting.CurrentSetting.PathFinderRequestTimeoutMs).Wait();
                    }
                }
                catch { }
                // The loop has no exit, so this pause keeps it from spinning for the life of the
                // process.
                Thread.Sleep(50);
            }
        }

        private void LoadGameObjectFromFile()
        {
            // Runs once: later calls leave at the null check, and the lock keeps concurrent
            // callers from both loading.
            lock (_gameObjectList)
            {
                if (_gameObjectFounds != null)
                    return;

                if (File.Exists(_gameObjectsFile))
                {
                    _gameObjectFounds =
                        JsonConvert.DeserializeObject<List<GOFound>>(File.ReadAllText(_gameObjectsFile, Encoding.UTF8));
                    // Back up the loaded file, or start with an empty list.
                    try
                    {
                        // A non-empty load is copied to GameObjects.txt_old, overwriting any older
                        // copy, before new finds overwrite the file. A null or empty result
                        // becomes a new list with no backup.
                        if (_gameObjectFounds != null && _gameObjectFounds.Count > 0)
                            File.Copy(_gameObjectsFile, _gameObjectsFile + "_old", true);
                        else
                            _gameObjectFounds = new List<GOFound>();
                    }
                    catch { }
                }
                else
                    _gameObjectFounds = new List<GOFound>();
                // The sender starts only after the list exists, because it reads Count as soon as
                // it starts.
                if (_processFoundThread == null)
                {
                    _processFoundThread = new Thread(ProcessFoundLoop) {Name = "ThreadProcessFoundLoop", IsBackground = true};
                    _processFoundThread.Start();
                }
            }
        }

        public override bool NeedToRun
        {
            get
            {
                // With every scan off, this calls StopThread on the engine that runs this state.
                if (!AnyScanEnabled())
                {
                    StopThread();
                    return false;
                }

                // Pause and attacks do not block a scan here; only the timer and being in game,
                // alive and started do.
                if (!_timeBeetweenScan.IsReady || !Wow.Helpers.Conditions.InGameAndConnectedAndAliveAndProductStarted)
                    return false;
                return true;
            }
        }

        // manage all scans
        public override void Run()
        {
            lock (Locker)
            {
                ContinentId continentId = (ContinentId)Usefuls.ContinentId;
                // Parses the player's faction text ignoring case; text that names no member makes
                // Enum.Parse throw out of Run.
                Npc.FactionType faction = (Npc.FactionType)Enum.Parse(typeof(Npc.FactionType), ObjectManager.ObjectManager.Me.PlayerFaction, true);
                // game object extraction system

                if (ExtractGameObjects)
                {
                    LoadGameObjectFromFile();
                    string realmName = Usefuls.RealmName;
                    // Nothing is collected on realms in _RealmFilter; the realm name and build are
                    // saved with each find.
                    if (_gameObjectFounds != null && !_RealmFilter.Contains(realmName))
                    {
                        uint build = Usefuls.WowVersionBuild();
                        lock (_gameObjectFounds)
                        {
                            List<WoWGameObject> gameobjects = ObjectManager.ObjectManager.GetObjectWoWGameObject();
                            bool foundsNews = false;
                            foreach (WoWGameObject gameobject in gameobjects)
                            {
                                // Leaving the game mid-scan ends this loop; finds already added
                                // stay and are still written to the file.
                                if (!Wow.Helpers.Conditions.InGameAndConnected) break;
                                // The guid is recorded before the checks below, so an object that
                                // fails them is not examined again.
                                if (gameobject.IsValid && !_gameObjectList.Contains(gameobject.Guid))
                                {
                                    _gameObjectList.Add(gameobject.Guid);
                                    if (gameobject.IsMDXCollidable)
                                    {
                                        var to = gameobject.GOType.ToString();
                                        // Kept only if its type name is not in LookupNames, its
                                        // entry is not ignored, its model name is not blank and no
                                        // stored object has that model name. The All test compares
                                        // JSON for name, entry, continent, type, matrix and model.
                                        if (!GOFound.LookupNames.Contains(to)
                                            && !GOFound.IgnoredEntryIds.Contains(gameobject.Entry)
                                            && _gameObjectFounds.All(o => o.Json() != new GOFound(null, gameobject.Name, gameobject.Entry, Usefuls.ContinentNameMpq, o.TilePath, gameobject.GOType.ToString(), gameobject.Matrix, 0, gameobject.ModelName(), o.Server, o.Build).Json())
                                            && !string.IsNullOrWhiteSpace(gameobject.ModelName()) && !_gameObjectFounds.Any(c => c.ModelName == gameobject.ModelName()))
                                        {
                                            float tileX, tileY;
                                            Wow.Helpers.PathFinderClass.Pather.GetTileByLocation(gameobject.Position, out tileX, out tileY);
                                            // Tile coordinates are floored into the path; tile
                                            // 32.7, 48.2 on continent X gives
                                            // world\maps\X\X_32_48.adt.
                                            string tilePath = string.Format(@"world\maps\{0}\{0}_{1}_{2}.adt", Usefuls.ContinentNameMpq, (int)System.Math.Floor(tileX), (int)System.Math.Floor(tileY));
                                            // The saved record keeps the guid; what the sender
                                            // thread sends has it set to null.
                                            GOFound goFound = new GOFound(gameobject.Guid, gameobject.Name, gameobject.Entry, Usefuls.ContinentNameMpq, tilePath, gameobject.GOType.ToString(), gameobject.Matrix, 0, gameobject.ModelName(), realmName, build);
                                            Logging.WriteDebugDev("GameObject found = " + goFound.ToString());
                                            _gameObjectFounds.Add(goFound);
                                            foundsNews = true;
                                        }
                                    }
                                }
                            }
                            // Write the file
                            if (foundsNews)
                                File.WriteAllText(_gameObjectsFile, JsonConvert.SerializeObject(_gameObjectFounds, Formatting.Indented), Encoding.UTF8);
                        }
                    }
                }

                // Scan for repair, vendor and auctioneer NPCs
                if (wManagerSetting.CurrentSetting.NpcScanRepair || wManagerSetting.CurrentSetting.NpcScanAuctioneer || wManagerSetting.CurrentSetting.NpcScanVendor)
                {
                    List<WoWUnit> _npcList = ObjectManager.ObjectManager.GetObjectWoWUnit();
                    for (int i = 0; i < _npcList.Count; i++)
                    {
                        WoWUnit searchNpc = _npcList[i];
                        // Qualifies if valid, selectable, alive, not attackable, with a zero
                        // CreatedBy and an entry that is not ignored. It must also be an enabled
                        // kind, with a food vendor counting under the vendor setting, and have no
                        // similar entry in NpcDB for this continent and faction.
                        if (searchNpc.IsValid && !searchNpc.NotSelectable && searchNpc.IsAlive && !searchNpc.IsAttackable && !Extensions.IsNotZero(searchNpc.CreatedBy)
                            && !GOFound.IgnoredEntryIds.Contains(searchNpc.Entry)
                            && (wManagerSetting.CurrentSetting.NpcScanRepair && searchNpc.IsNpcRepair || (wManagerSetting.CurrentSetting.NpcScanVendor && searchNpc.IsNpcVendor ||
                            (wManagerSetting.CurrentSetting.NpcScanVendor && searchNpc.IsNpcVendorFood || wManagerSetting.CurrentSetting.NpcScanAuctioneer && searchNpc.IsAuctioneer)))
                            && !NpcDB.NpcSimilarExist(continentId, searchNpc.Entry, searchNpc.Position, faction))
                        {
                            // The player's own faction is stored, not the NPC's.
                            Npc npc = new Npc
                            {
                                ContinentId = continentId,
                                Entry = searchNpc.Entry,
                                Faction = faction,
                                Name = searchNpc.Name,
                                Position = searchNpc.Position,
                                CanFlyTo = searchNpc.IsOutdoors
                            };
                            // The first matching role wins, in the order repair, auction house,
                            // vendor; a unit that both repairs and sells is saved as Repair.
                            if (searchNpc.IsNpcRepair)
                                npc.Type = Npc.NpcType.Repair;
                            else if (searchNpc.IsAuctioneer)
                                npc.Type = Npc.NpcType.AuctionHouse;
                            else if (searchNpc.IsNpcVendor || searchNpc.IsNpcVendorFood)
                                npc.Type = Npc.NpcType.Vendor;
                            // Only entries that pass Npc.IsValid are added to NpcDB, and each one
                            // is logged.
                            if (npc.IsValid())
                            {
                                NpcDB.AddNpc(npc);
                                Logging.WriteDebug("New NPC found " + npc);
                            }
                        }
                    }
                }

                // Quick scan for POI Mailboxes.
                if (wManagerSetting.CurrentSetting.NpcScanMailboxes)
                {
                    List<WoWGameObject> gameobjects = ObjectManager.ObjectManager.GetObjectWoWGameObject();
                    for (int i = 0; i < gameobjects.Count; i++)
                    {
                        WoWGameObject mailbox = gameobjects[i];
                        // A mailbox is recorded only when no hostile unit flagged in combat stands
                        // within 40 yards of it.
                        if (mailbox.IsValid && !Extensions.IsNotZero(mailbox.CreatedBy) && !GOFound.IgnoredEntryIds.Contains(mailbox.Entry)
                            && mailbox.IsMailbox 
                            && !NpcDB.NpcSimilarExist(continentId, mailbox.Entry, mailbox.Position, faction) && ObjectManager.ObjectManager.GetWoWUnitHostile().Count(wowUnit => wowUnit.Position.DistanceTo(mailbox.Position) < 40 && wowUnit.InCombatFlagOnly) <= 0) // No enemy to danger station
                        {
                            Npc npc = new Npc
                            {
                                ContinentId = continentId,
                                Entry = mailbox.Entry,
                                Faction = faction,
                                Name = mailbox.Name,
                                Position = mailbox.Position,
                                CanFlyTo = mailbox.IsOutdoors
                            };
                            if (mailbox.IsMailbox)
                                npc.Type = Npc.NpcType.Mailbox;
                            if (npc.IsValid())
                            {
                                NpcDB.AddNpc(npc);
                                Logging.WriteDebug("New NPC found " + npc);
                            }
                        }
                    }
                }
                // Reached only when the scan finishes; if anything above throws, the timer is not
                // reset and stays ready for the next check.
                _timeBeetweenScan.Reset();
            }
        }

        private static bool AnyScanEnabled()
        {
            // True when any NPC or mailbox scan setting is on, or when ExtractGameObjects is true.
            return wManagerSetting.CurrentSetting.NpcScanRepair || wManagerSetting.CurrentSetting.NpcScanAuctioneer || wManagerSetting.CurrentSetting.NpcScanVendor || wManagerSetting.CurrentSetting.NpcScanMailboxes || ExtractGameObjects;
        }

        public static void LaunchNewThread()
        {
            // Stops any running engine, then starts a fresh one holding a single new NPCScanState
            // at priority 1, but only if some scan is enabled.
            lock (_sync)
            {
                // Kill old thread
                if (ThreadIsLaunched())
                    StopThread();

                // Init new thread
                if (AnyScanEnabled())
                {
                    _checkGOEngine = new Engine(false);
                    _checkGOEngine.AddState(new NPCScanState { Priority = 1 });
                    _checkGOEngine.States.Sort();
                    _checkGOEngine.StartEngine(1, "Find better vendor of NPC", false);
                }
            }
        }

        public static void StopThread()
        {
            // Does nothing when the current engine is not running.
            if (_checkGOEngine.Running)
                _checkGOEngine.StopEngine();
        }

        public static bool ThreadIsLaunched()
        {
            return _checkGOEngine.Running;
        }
    }
}
