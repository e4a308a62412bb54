/*
 * Sends ground-height and path queries to one of four remote pathfinder servers over HTTP, keeps
 * recent answers in two in-memory caches, and switches servers after repeated failures. FindZ and
 * FindPath each build a request packet and scan their cache under PathFinderLocker for a
 * close-enough earlier request. On a miss they serialize the packet to JSON, gzip and base64 it,
 * and POST it to the server picked by GetFastestServer, using one of three semaphore slots.
 * SelectFastestServer times an online check against each server not excluded and keeps the
 * quickest; a server that keeps failing is excluded, both caches are emptied and the next request
 * starts a new probe round. The tile helpers convert between recast coordinates and fractional
 * tile indices.
 */
using System;
using System.Collections.Generic;
using Math = System.Math;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using MemoryRobot;
using Newtonsoft.Json;
using robotManager.Helpful;
using wManager.Wow.ObjectManager;
using wManager.Wow.Patchables;

namespace wManager.Wow.Helpers.PathFinderClass
{
    public static class PatherServer
    {
        /// <summary>
        /// Count of consecutive requests with no usable reply, shared by FindZ and FindPath. Any
        /// fresh answer from either one sets it back to zero, and once it passes _failCountLimit
        /// the current server is given up.
        /// </summary>
        private static int _failedRequestsCount;
        /// <summary>
        /// Set to true here only when a server is given up and Pather.CheckRemoteVersion returns
        /// true.
        /// </summary>
        internal static bool UseLocalPather;
        /// <summary>
        /// Set when a server is given up and cleared by the next fresh server reply in FindZ or
        /// FindPath.
        /// </summary>
        internal static bool ResetPending;
        /// <summary>
        /// Makes SelectFastestServer probe only once per round. It is cleared when the current
        /// server is given up, so the next GetFastestServer call probes again.
        /// </summary>
        private static bool _serverInfoRequested;

        private const string IsOnlineReply = "ONLINE";

        /// <summary>
        /// The four endpoints differ only in port (81 to 84). The host name embeds the version
        /// string with dots and the letter b removed, e.g. "1.2.3b" becomes "123".
        /// </summary>
        private static readonly string ServerUrl = "http://pathfinder" +
                                                   Information.WRobotVersion.Replace(".", string.Empty)
                                                       .Replace(@"b", string.Empty) + ".wrobot.eu:81";

        private static readonly string ServerUrl2 = "http://pathfinder" +
                                                    Information.WRobotVersion.Replace(".", string.Empty)
                                                        .Replace(@"b", string.Empty) + ".wrobot.eu:82";

        private static readonly string ServerUrl3 = "http://pathfinder" +
                                                    Information.WRobotVersion.Replace(".", string.Empty)
                                                        .Replace(@"b", string.Empty) + ".wrobot.eu:83";

        private static readonly string ServerUrl4 = "http://pathfinder" +
                                                    Information.WRobotVersion.Replace(".", string.Empty)
                                                        .Replace(@"b", string.Empty) + ".wrobot.eu:84";

        /// <summary>
        /// Caps concurrent POST requests from FindZ and FindPath at three; each Wait is followed by
        /// a Release in a finally block.
        /// </summary>
        private static readonly System.Threading.SemaphoreSlim _maxThreadsUsedOnRequester =
            new System.Threading.SemaphoreSlim(3, 3);

        /// <summary>
        /// One-based index of the chosen server. GetFastestServer maps 2, 3 and 4 to ServerUrl2 to
        /// ServerUrl4 and any other value to ServerUrl.
        /// </summary>
        private static byte _fastestServer = 1;
        /// <summary>
        /// A server is given up when _failedRequestsCount goes above this value, that is on the
        /// fifth consecutive failure, or sooner if the online check fails.
        /// </summary>
        private static int _failCountLimit = 4;
        /// <summary>
        /// Indexes (1 to 4) of servers skipped during probing. SelectFastestServer trims it to the
        /// three newest entries first, so at most three indexes are excluded in a round.
        /// </summary>
        private static readonly List<int> UnavailableFindPatherServers = new List<int>();

        /// <summary>
        /// Guards both caches, the failure counter, the probe flag and the unavailable list. C#
        /// lock is reentrant, so the nested locks taken below by the same thread do not block.
        /// </summary>
        public static readonly object PathFinderLocker = new object();

        /// <summary>
        /// Keyed by the request packet, but lookups scan every entry with distance tolerances
        /// rather than using key equality. When full, whichever key the dictionary enumerates first
        /// is removed.
        /// </summary>
        private static Dictionary<FindPathPacket, PathPacket> _pathCache =
            new Dictionary<FindPathPacket, PathPacket>();

        private static Dictionary<FindZPositionPacket, ZPositionPacket> _zPositionCache =
            new Dictionary<FindZPositionPacket, ZPositionPacket>();

        /// <summary>
        /// Upper bound on entries in each cache; entries are removed until the count is below this
        /// before a new one is added.
        /// </summary>
        public static int MaxCacheSize = 2000;

        /// <summary>
        /// Triggers a probe round if none has run since the last reset, then maps _fastestServer to
        /// its URL.
        /// </summary>
        private static string GetFastestServer()
        {
            if (string.IsNullOrWhiteSpace(ServerUrl2))
                return ServerUrl;

            SelectFastestServer();
            switch (_fastestServer)
            {
                case 2:
                    return ServerUrl2;
                case 3:
                    return ServerUrl3;
                case 4:
                    return ServerUrl4;
                default:
                    return ServerUrl;
            }
        }

        private static List<int> GetUnavailableFindPatherServers()
        {
            return UnavailableFindPatherServers;
        }

        /// <summary>
        /// Returns true when a round already ran or has just finished, and false only if an
        /// exception escapes. Because _serverInfoRequested is set before probing, an exception
        /// during a probe leaves _fastestServer unchanged and later calls skip probing until the
        /// flag is cleared.
        /// </summary>
        internal static bool SelectFastestServer()
        {
            try
            {
                // Double-checked test: the unlocked read spares the lock on ordinary requests, and
                // the second check inside stops two threads that both passed the first one from
                // probing twice.
                if (_serverInfoRequested)
                    return true;

                lock (PathFinderLocker)
                {
                    if (_serverInfoRequested) return true;
                    // Drops the oldest exclusions until at most three remain.
                    while (GetUnavailableFindPatherServers().Count > 3)
                        GetUnavailableFindPatherServers().RemoveAt(0);

                    _serverInfoRequested = true;
                    // Raises the shared request-timeout setting to at least 35000 ms; the change
                    // is written to the settings object, not kept local.
                    if (wManagerSetting.CurrentSetting.PathFinderRequestTimeoutMs < 35000)
                    {
                        wManagerSetting.CurrentSetting.PathFinderRequestTimeoutMs = 35000;
                    }

                    // Probes run one after another, each with its own stopwatch. An excluded
                    // server short-circuits the && and is never contacted, so its result is false.
                    var sw1 = Stopwatch.StartNew();
                    var result = !GetUnavailableFindPatherServers().Contains(1) &&
                                 Others.GetRequest(ServerUrl, Packets.IsOnline + "=" + string.Empty, true, 5000)
                                     .Result.Trim() == IsOnlineReply;
                    sw1.Stop();
                    var sw2 = Stopwatch.StartNew();
                    var result2 = !GetUnavailableFindPatherServers().Contains(2) &&
                                  Others.GetRequest(ServerUrl2, Packets.IsOnline + "=" + string.Empty, true, 5000)
                                      .Result.Trim() == IsOnlineReply;
                    sw2.Stop();
                    var sw3 = Stopwatch.StartNew();
                    var result3 = !GetUnavailableFindPatherServers().Contains(3) &&
                                  Others.GetRequest(ServerUrl3, Packets.IsOnline + "=" + string.Empty, true, 5000)
                                      .Result.Trim() == IsOnlineReply;
                    sw3.Stop();
                    var sw4 = Stopwatch.StartNew();
                    var result4 = !GetUnavailableFindPatherServers().Contains(4) &&
                                  Others.GetRequest(ServerUrl4, Packets.IsOnline + "=" + string.Empty, true, 5000)
                                      .Result.Trim() == IsOnlineReply;
                    sw4.Stop();
                    var fastest = 0L;
                    // When exactly one server answered, it wins whatever its time.
                    if (result && !result2 && !result3 && !result4)
                    {
                        _fastestServer = 1;
                        fastest = sw1.ElapsedMilliseconds;
                    }
                    else if (result2 && !result && !result3 && !result4)
                    {
                        _fastestServer = 2;
                        fastest = sw2.ElapsedMilliseconds;
                    }
                    else if (result3 && !result && !result2 && !result4)
                    {
                        _fastestServer = 3;
                        fastest = sw3.ElapsedMilliseconds;
                    }
                    else if (result4 && !result && !result2 && !result3)
                    {
                        _fastestServer = 4;
                        fastest = sw4.ElapsedMilliseconds;
                    }
                    else
                    {
                        // Otherwise a server wins if it answered and was no slower than every
                        // other server that answered; ties go to the lower index. Example: 1 down,
                        // 2 at 80 ms, 3 at 60 ms, 4 down gives server 3. If no server answered,
                        // every test fails and server 4 is chosen.
                        if (result && (!result2 || sw1.ElapsedMilliseconds <= sw2.ElapsedMilliseconds) &&
                            (!result3 || sw1.ElapsedMilliseconds <= sw3.ElapsedMilliseconds) &&
                            (!result4 || sw1.ElapsedMilliseconds <= sw4.ElapsedMilliseconds))
                        {
                            _fastestServer = 1;
                            fastest = sw1.ElapsedMilliseconds;
                        }
                        else if (result2 && (!result || sw2.ElapsedMilliseconds <= sw1.ElapsedMilliseconds) &&
                                 (!result3 || sw2.ElapsedMilliseconds <= sw3.ElapsedMilliseconds) &&
                                 (!result4 || sw2.ElapsedMilliseconds <= sw4.ElapsedMilliseconds))
                        {
                            _fastestServer = 2;
                            fastest = sw2.ElapsedMilliseconds;
                        }
                        else if (result3 && (!result || sw3.ElapsedMilliseconds <= sw1.ElapsedMilliseconds) &&
                                 (!result2 || sw3.ElapsedMilliseconds <= sw2.ElapsedMilliseconds) &&
                                 (!result4 || sw3.ElapsedMilliseconds <= sw4.ElapsedMilliseconds))
                        {
                            _fastestServer = 3;
                            fastest = sw3.ElapsedMilliseconds;
                        }
                        else
                        {
                            _fastestServer = 4;
                            fastest = sw4.ElapsedMilliseconds;
                        }
                    }

                    Logging.WriteDebug($"Pathfinder server {_fastestServer} used: {fastest}ms.");

                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// One online check against the current server with a 10000 ms timeout. If
        /// _serverInfoRequested is false, GetFastestServer runs a full probe round first.
        /// </summary>
        internal static bool IsServerOnline()
        {
            try
            {
                return Others.GetRequest(GetFastestServer(), Packets.IsOnline + "=" + string.Empty, true, 10000)
                           .Result.Trim() == IsOnlineReply;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Converts a game position to recast coordinates, then to fractional tile indices. After
        /// logging an exception it returns (0, 0).
        /// </summary>
        public static void GetTileByLocation(Vector3 loc, out float x, out float y)
        {
            try
            {
                GetTileByLocation(Utility.ToFloatArray(Utility.ToRecast(loc)), out x, out y);
                return;
            }
            catch (Exception e)
            {
                Logging.WriteError("GetTileByLocation(Vector3 loc, out int x, out int y): " + e, true);
            }

            x = 0f;
            y = 0;
        }

        /// <summary>
        /// Only indexes 0 and 2 of the recast array are used. Example: with Origin[0] = -100 and
        /// TileSize = 50, loc[0] = 25 gives x = (25 + 100) / 50 = 2.5.
        /// </summary>
        public static void GetTileByLocation(float[] loc, out float x, out float y)
        {
            try
            {
                x = (loc[0] - Utility.Origin[0]) /
                    Utility.TileSize;

                y = (loc[2] - Utility.Origin[2]) /
                    Utility.TileSize;
            }
            catch (Exception e)
            {
                Logging.WriteError("GetTileByLocation(float[] loc, out int x, out int y): " + e, true);
                x = 0;
                y = 0;
            }
        }

        public static void GetLocationByTile(float x, float y, out float[] loc)
        {
            GetLocationByTile(Convert.ToDouble(x), Convert.ToDouble(y), out loc);
        }

        /// <summary>
        /// Inverse of GetTileByLocation for indexes 0 and 2; index 1 is always 0. Using the numbers
        /// above, x = 2.5 gives 2.5 * 50 - 100 = 25, and whole numbers give a tile corner.
        /// </summary>
        public static void GetLocationByTile(double x, double y, out float[] loc)
        {
            try
            {
                loc = new float[3];
                loc[0] = (float) (x * Utility.TileSize + Utility.Origin[0]);
                loc[1] = 0.0f;
                loc[2] = (float) (y * Utility.TileSize + Utility.Origin[2]);
            }
            catch (Exception e)
            {
                Logging.WriteError("GetLocationByTile(int x, int y, out float[] loc): " + e, true);
                loc = new[] {0.0f, 0.0f, 0.0f};
            }
        }

        /// <summary>
        /// Builds a relative tile file path with a "C" appended to the continent, e.g. ("Map", 32,
        /// 48) gives "PathFinder\MapC\32-48.wpf". With continentNameOnly set, the continent is
        /// returned unchanged.
        /// </summary>
        public static string GetTileName(string continent, int x, int y, bool continentNameOnly = false)
        {
            try
            {
                return continentNameOnly
                    ? continent
                    : $"PathFinder\\{continent}C\\{x}-{y}.wpf";
            }
            catch (Exception e)
            {
                Logging.WriteError("PatherServer.GetTileName: " + e, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns a ground height from the server, or 0 when the continent is blank, the position
        /// is null or within 0.1 of the origin, or the session-key variable does not exist. A
        /// cached answer is reused when an entry has the same strict flag and continent and lies
        /// within 1.5 of the position.
        /// </summary>
        public static float FindZ(string continent, Vector3 position, bool strict = false)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(continent) || position == null ||
                    Math.Abs(position.DistanceTo(Vector3.Zero)) <= 0.1 ||
                    !Var.Exist("PatherLuaPathfinderSessionKey"))
                    return 0.0f;

                ZPositionPacket z = null;

                try
                {
                    lock (PathFinderLocker)
                    {
                        // Linear scan, and the first match wins; returning from inside the lock
                        // still releases it.
                        foreach (var keyValuePair in _zPositionCache)
                        {
                            try
                            {
                                if (keyValuePair.Key == null || keyValuePair.Value == null)
                                    continue;

                                var ext = keyValuePair.Key;
                                if (ext.Strict == strict && ext.Continent == continent && ext.Position.ToVector3().DistanceTo(position) < 1.5)
                                    return keyValuePair.Value.Z;
                            }
                            catch (Exception e)
                            {
                                Logging.WriteError("PatherServer.FindZ: " + e, true);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.WriteError("PatherServer.FindZ: " + e, true);
                }

                // The packet sent to the server also becomes the cache key for its answer.
                var findZPositionPacket = new FindZPositionPacket
                {
                    Continent = continent,
                    Position = Vector3Simple.FromVector3(position),
                    Strict = strict,
                    SessionKey = Var.GetVar<string>("PatherLuaPathfinderSessionKey")
                };

                // Wire format is JSON, gzipped and base64-encoded, sent as a form field named
                // after the packet type; the reply is decoded the reverse way.
                var compress = GZip.CompressInMemoryToBase64(JsonConvert.SerializeObject(findZPositionPacket));
                var DataFromBase64 = string.Empty;

                try
                {
                    _maxThreadsUsedOnRequester.Wait();
                    var request = Others.PostRequest(GetFastestServer(),
                        new Dictionary<string, string>
                        {
                            {Packets.FindZPosition.ToString(), compress}
                        }, true, wManagerSetting.CurrentSetting.PathFinderRequestTimeoutMs);
                    // Waits at most the timeout, but request.Result then blocks until the task
                    // completes. A faulted request throws here and is logged, leaving
                    // DataFromBase64 empty.
                    request.Wait(wManagerSetting.CurrentSetting.PathFinderRequestTimeoutMs);
                    DataFromBase64 = GZip.DecompressInMemoryFromBase64(request.Result);
                }
                catch (Exception e)
                {
                    Logging.WriteError("PatherServer.FindZ: " + e, true);
                }
                finally
                {
                    _maxThreadsUsedOnRequester.Release();
                }

                // An empty reply gives null here, which takes the failure path below.
                z = JsonConvert.DeserializeObject<ZPositionPacket>(DataFromBase64);
                var serverDontReturnAnything = false;
                if (z == null)
                {
                    serverDontReturnAnything = true;

                    lock (PathFinderLocker)
                    {
                        _failedRequestsCount++;

                        // The online check runs only while the count is still at or below the
                        // limit, because || short-circuits.
                        if (_failedRequestsCount > _failCountLimit || !IsServerOnline())
                        {
                            // Excluding this index and clearing the probe flag makes the next
                            // request pick among the other servers, and emptying the caches stops
                            // any earlier answer from being reused after the switch.
                            GetUnavailableFindPatherServers().Add(_fastestServer);

                            _serverInfoRequested = false;
                            ResetPending = true;
                            lock (PathFinderLocker)
                            {
                                _pathCache.Clear();
                                _zPositionCache.Clear();
                            }

                            // Pather.CheckRemoteVersion decides which message is logged and
                            // whether UseLocalPather is set.
                            if (Pather.CheckRemoteVersion())
                            {
                                Logging.WriteError(
                                    "PathFinder removed... One of pathfinder server is online from now.",
                                    true);
                                UseLocalPather = true;
                            }
                            else
                                Logging.WriteError(
                                    "PathFinder down... If you know a pathfinder url, you can ajust the wRobot Pathfinder url Server.",
                                    true);
                        }

                        // Fallback packet whose Z is the constructor's default. It is not cached
                        // because serverDontReturnAnything is true.
                        z = new ZPositionPacket();
                    }
                }
                else
                {
                    lock (PathFinderLocker)
                    {
                        // Only a fresh reply clears the failure streak and the pending reset.
                        _failedRequestsCount = 0;
                        ResetPending = false;
                    }
                }

                try
                {
                    lock (PathFinderLocker)
                    {
                        try
                        {
                            if (!serverDontReturnAnything)
                            {
                                // Evicts until there is room, then adds. Add throws on a key equal
                                // to an existing one, and the empty catch swallows that, so the
                                // answer is still returned.
                                while (_zPositionCache.Count >= MaxCacheSize)
                                    _zPositionCache.Remove(_zPositionCache.Keys.First());
                                _zPositionCache.Add(findZPositionPacket, z);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.WriteError("PatherServer.FindZ (de): " + e, true);
                }

                return z.Z;
            }
            catch (Exception e)
            {
                Logging.WriteError("PatherServer.FindZ: " + e, true);
                return 0.0f;
            }
        }

        /// <summary>
        /// Returns the server's path with its success and partial flags. Invalid input (blank
        /// continent, a null or near-origin point, maxPathCount at or below 0, no session key)
        /// gives an empty list. A server failure gives the straight list [start, end] with success
        /// false and partial true.
        /// </summary>
        public static List<Vector3> FindPath(string continent, Vector3 startVec, Vector3 endVec,
            out bool resultSuccess, out bool resultPartial, int maxPathCount = 5000, float wallDistance = 0.0f,
            bool bigExtents = false, bool skipIfPartiel = false, bool ignoreServerRoadsWater = false)
        {
            try
            {
                // Default outputs for every early return: not successful, partial.
                resultSuccess = false;
                resultPartial = true;
                if (string.IsNullOrWhiteSpace(continent) || startVec == null ||
                    Math.Abs(startVec.DistanceTo(Vector3.Zero)) <= 0.1 || endVec == null ||
                    Math.Abs(endVec.DistanceTo(Vector3.Zero)) <= 0.1 ||
                    maxPathCount <= 0 ||
                    !Var.Exist("PatherLuaPathfinderSessionKey"))
                    return new List<Vector3>();

                // The global setting can only turn this flag on, never off.
                if (wManagerSetting.CurrentSetting.IgnoreServerRoadsWater)
                    ignoreServerRoadsWater = true;

                // Search radius for danger areas and off-mesh connections is 1.5 times the 2D
                // distance. Example: start and end 100 apart puts mid 50 from each, and areas
                // whose centre lies within 150 of mid are sent.
                var off = startVec.DistanceTo2D(endVec) * 1.5f;
                var mid = Utility.GetPostion2DOfLineByDistance(startVec, endVec, startVec.DistanceTo2D(endVec) / 2);
                var areaCreator = new List<FindPathPacket.Area>();
                var dangerAreas = PathFinder.DangerAreas;
                // Holds the danger-area list's own lock while copying the nearby entries into
                // packet form.
                lock (dangerAreas)
                {
                    for (var i = 0; i < PathFinder.DangerAreas.Count; i++)
                    {
                        var dangerArea = PathFinder.DangerAreas[i];
                        if (dangerArea.Position.DistanceTo2D(mid) > off)
                            continue;

                        areaCreator.Add(new FindPathPacket.Area
                        {
                            AreaType = dangerArea.AreaType,
                            Position = Vector3Simple.FromVector3(dangerArea.Position),
                            Radius = dangerArea.Radius
                        });
                    }
                }

                var offMeshConnectionsCreator = new List<FindPathPacket.OffMeshConnection>();
                // The setting only switches this search on; the radius used is off, not the
                // setting's value.
                if (wManagerSetting.CurrentSetting.OffMeshConnectionsSearchDistance > 0f)
                    try
                    {
                        foreach (var offMeshConnection in PathFinder.OffMeshConnections
                            .GetOffMeshConnectionForCurrentContinent())
                        {
                            // With skipIfPartiel, only connections flagged
                            // TryToUseEvenIfCanFindPathSuccess are sent.
                            if (skipIfPartiel && !offMeshConnection.TryToUseEvenIfCanFindPathSuccess)
                                continue;

                            // A connection is dropped only when both its first point is farther
                            // than off from start and its last point is farther than off from end.
                            // An exception in this loop ends it, keeping the connections added so
                            // far.
                            if (startVec.DistanceTo2D(offMeshConnection.Path[0]) > off &&
                                endVec.DistanceTo2D(offMeshConnection.Path[offMeshConnection.Path.Count - 1]) > off)
                            {
                                // We cannot used this one, he is too far from start and end
                                continue;
                            }

                            offMeshConnectionsCreator.Add(new FindPathPacket.OffMeshConnection
                            {
                                Path = Vector3Simple.FromListVector3(offMeshConnection.Path),
                                TryToUseEvenIfCanFindPathSuccess = offMeshConnection.TryToUseEvenIfCanFindPathSuccess,
                                Type = offMeshConnection.Type
                            });
                        }
                    }
                    catch
                    {
                    }

                // GarrisonLevel is always 0 here, and the faction is read from the local player at
                // request time.
                var findPath = new FindPathPacket
                {
                    Continent = continent,
                    Start = Vector3Simple.FromVector3(startVec),
                    End = Vector3Simple.FromVector3(endVec),
                    Areas = areaCreator,
                    OffMeshConnections = offMeshConnectionsCreator,
                    BigExtents = bigExtents,
                    GarrisonLevel = 0,
                    SkipIfPartiel = skipIfPartiel,
                    IgnoreServerRoadsWater = ignoreServerRoadsWater,
                    PlayerFaction = wManager.Wow.ObjectManager.ObjectManager.Me.IsHorde ? FindPathPacket.Faction.Horde : FindPathPacket.Faction.Alliance,
                    WallDistance = wallDistance,
                    NeedLog = wManagerSetting.CurrentSetting.PathFinderRequestLog,
                    SessionKey = Var.GetVar<string>("PatherLuaPathfinderSessionKey")
                };
                PathPacket path = null;
                var inMemory = false;

                try
                {
                    lock (PathFinderLocker)
                    {
                        // A cached entry matches on equal flags, faction and continent, wall
                        // distance within 0.05, start and end each within 0.3, and equal counts of
                        // areas and off-mesh connections. The contents of the areas and
                        // connections are not compared.
                        foreach (var keyValuePair in _pathCache)
                        {
                            try
                            {
                                if (keyValuePair.Key == null || keyValuePair.Value == null)
                                    continue;

                                var ext = keyValuePair.Key;
                                if (ext.BigExtents == findPath.BigExtents
                                    && ext.NeedLog == findPath.NeedLog
                                    && ext.GarrisonLevel == findPath.GarrisonLevel
                                    && ext.PlayerFaction == findPath.PlayerFaction
                                    && Math.Abs(ext.WallDistance - findPath.WallDistance) < 0.05
                                    && ext.Continent == findPath.Continent
                                    && ext.Start.ToVector3().DistanceTo(startVec) < 0.3
                                    && ext.End.ToVector3().DistanceTo(endVec) < 0.3
                                    && ext.OffMeshConnections.Count == findPath.OffMeshConnections.Count
                                    && ext.SkipIfPartiel == findPath.SkipIfPartiel
                                    && ext.IgnoreServerRoadsWater == findPath.IgnoreServerRoadsWater
                                    && ext.Areas.Count == findPath.Areas.Count)
                                {
                                    // We already used the path on this instance , no need to contact the server again
                                    path = keyValuePair.Value;
                                    inMemory = true;
                                    break;
                                }
                            }
                            catch (Exception e)
                            {
                                Logging.WriteError("PatherServer.FindPath (1): " + e, true);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.WriteError("PatherServer.FindPath (2): " + e, true);
                }

                if (path == null) // Else : The path passed on a previous execution
                {
                    // Same wire format and request handling as FindZ, including the semaphore slot
                    // and the timeout wait.
                    var requestString = GZip.CompressInMemoryToBase64(JsonConvert.SerializeObject(findPath));
                    var DataFromBase64 = string.Empty;

                    try
                    {
                        _maxThreadsUsedOnRequester.Wait();
                        var request = Others.PostRequest(GetFastestServer(),
                            new Dictionary<string, string>
                            {
                                {Packets.FindPath.ToString(), requestString}
                            }, true, wManagerSetting.CurrentSetting.PathFinderRequestTimeoutMs);
                        request.Wait(wManagerSetting.CurrentSetting.PathFinderRequestTimeoutMs);
                        DataFromBase64 = GZip.DecompressInMemoryFromBase64(request.Result);
                    }
                    catch (Exception e)
                    {
                        Logging.WriteError("PatherServer.FindPath: " + e, true);
                    }
                    finally
                    {
                        _maxThreadsUsedOnRequester.Release();
                    }

                    path = JsonConvert.DeserializeObject<PathPacket>(DataFromBase64);
                }

                var serverDontReturnAnything = false;
                // A null reply, a null path or an empty path all count as a failure. A cache hit
                // never lands here, because only non-empty replies are stored.
                if (path == null || path.Path == null || path.Path.Count == 0)
                {
                    serverDontReturnAnything = true;

                    lock (PathFinderLocker)
                    {
                        _failedRequestsCount++;

                        // Same give-up rule as FindZ. Both methods share _failedRequestsCount, so a
                        // success in either one resets the count for both.
                        if (_failedRequestsCount > _failCountLimit || !IsServerOnline())
                        {
                            GetUnavailableFindPatherServers().Add(_fastestServer);

                            _serverInfoRequested = false;
                            ResetPending = true;
                            lock (PathFinderLocker)
                            {
                                _pathCache.Clear();
                                _zPositionCache.Clear();
                            }

                            if (Pather.CheckRemoteVersion())
                            {
                                Logging.WriteError(
                                    "PathFinder removed... One of pathfinder server is online from now.",
                                    true);
                                UseLocalPather = true;
                            }
                            else
                                Logging.WriteError(
                                    "PathFinder down... If you know a pathfinder url, you can ajust the wRobot Pathfinder url Server.",
                                    true);
                        }

                        // Reuses a non-null reply object, overwriting it with a failed, partial
                        // result and a straight two-point path from start to end.
                        if (path == null)
                            path = new PathPacket();
                        path.ResultSuccess = false;
                        path.ResultPartial = true;
                        path.Path = new List<Vector3Simple>();
                        try
                        {
                            path.Path.Add(Vector3Simple.FromVector3(startVec));
                            path.Path.Add(Vector3Simple.FromVector3(endVec));
                        }
                        catch
                        {
                            return new List<Vector3>();
                        }
                    }
                }
                else if (!inMemory)
                {
                    lock (PathFinderLocker)
                    {
                        _failedRequestsCount = 0;
                        ResetPending = false;
                    }
                }

                try
                {
                    // Only fresh, non-empty replies are cached; failures and cache hits are not
                    // added again.
                    if (!inMemory && !serverDontReturnAnything)
                    {
                        lock (PathFinderLocker)
                        {
                            try
                            {
                                // Same eviction and duplicate-key handling as the Z cache.
                                while (_pathCache.Count >= MaxCacheSize)
                                    _pathCache.Remove(_pathCache.Keys.First());
                                _pathCache.Add(findPath, path);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.WriteError("PatherServer.FindPath (3): " + e, true);
                }

                // Server log lines are printed only when request logging is on. A cached reply
                // prints its stored logs again on every hit.
                if (wManagerSetting.CurrentSetting.PathFinderRequestLog && path.Logs != null)
                    foreach (var str in path.Logs)
                        Logging.WriteNavigator("[PathFinder] " + str);

                resultSuccess = path.ResultSuccess;
                resultPartial = path.ResultPartial;

                return Vector3Simple.ToListVector3(path.Path);
            }
            catch (Exception e)
            {
                // Builds the continent suffix inside its own try so that logging the error cannot
                // throw again.
                var str = string.Empty;
                try
                {
                    str = " on " + continent;
                }
                catch
                {
                }

                Logging.WriteError("PathFinderClass.FindPath" + str + ": " + e, true);
            }

            // Reached only after an exception above. It reports failure and a partial result, and
            // returns the straight start-to-end pair.
            resultSuccess = false;
            resultPartial = true;
            try
            {
                return new List<Vector3> {startVec, endVec};
            }
            catch
            {
                return new List<Vector3>();
            }
        }
    }
}
