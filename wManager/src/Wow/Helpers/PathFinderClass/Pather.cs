/*
 * Loads navigation tiles for one continent on demand and answers path, height and area-marking
 * queries against them through _rd. Each query first calls LoadAround, which passes the tile under
 * a point and the three neighbours nearest it to LoadTile. LoadTile has DownloadTile fetch a
 * missing tile from the server and store it DPAPI-protected, then unprotects and gunzips the file
 * and hands it to _rd.AddTile. The constructor builds _rd with a callback whose position reports
 * also trigger LoadAround, and it clears tile files when the server's mesh version changes. All
 * instances share the static PathFinderLocker and _loadedFiles, and tile loads and removals are
 * announced through events on background threads.
 */
using System;
using System.Collections.Generic;
using RDManaged;
using robotManager.Helpful;
using System.IO;
using wManager.Wow.ObjectManager;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using robotManager.FiniteStateMachine;
using wManager.Wow.Helpers.PathFinderClass;

namespace wManager.Wow.Helpers.PathFinderClass
{
    public class Pather
    {
        /// <summary>
        /// The lock object belongs to PatherServer, so every Pather instance is serialized with
        /// anything else that locks PatherServer.PathFinderLocker. Monitor locks are reentrant, so
        /// a locked method such as FindPath can call LoadTile, which locks again, on the same
        /// thread without deadlocking.
        /// </summary>
        public static object PathFinderLocker => PatherServer.PathFinderLocker;
        string _continent;
        /// <summary>
        /// Holds the names of tiles already passed to DownloadTile. It is static, so all instances
        /// share it, and each constructor clears it. A name in the list is not requested again,
        /// even when its earlier download failed.
        /// </summary>
        static List<string> _loadedFiles = new List<string>();
        static string PathfinderURLAsync = "https://pathfinder.example/" + Information.WRobotVersion + "/request-path-file.php";
        /// <summary>
        /// Every server request in this class (remote version check, mesh version, tile download)
        /// goes to PathfinderURL, which is PathfinderURLAsync with a query key appended.
        /// </summary>
        static string PathfinderURL = PathfinderURLAsync + "?controlKey=CONTROL_KEY_PLACEHOLDER";
        public string Continent => _continent;


        void SetContinent(string continent)
        {
            _continent = continent;
        }

        readonly RDManaged.RD _rd;
        readonly string _pathMeshsFolder;
        /// <summary>
        /// Kept so that Dispose can unsubscribe OnPositionChanged from the same callback object
        /// that was handed to _rd.
        /// </summary>
        NavMeshCallback _navQueryCallback;


        public RD NavMesh
        {
            get
            {
                // The lock covers only the read of the reference. Calls made on the returned
                // object afterwards run outside it unless the caller takes PathFinderLocker
                // itself.
                lock (PathFinderLocker)
                    return _rd;
            }
        }

        public Pather(string continent)
        {
            lock (PathFinderLocker)
            {
                try
                {
                    SetContinent(continent);

                    string folderPath = Others.GetCurrentDirectory;
                    // The folder is built from the current directory, and the trailing backslash
                    // is relied on by GetTilePath and DownloadTile when they append a tile name.
                    _pathMeshsFolder = folderPath + @"\FlightmasterMesh\";

                    // CreateDirectory does nothing when the folder already exists, so building a
                    // second instance is harmless here.
                    Directory.CreateDirectory(_pathMeshsFolder);
                    _navQueryCallback = new NavMeshCallback();
                    _navQueryCallback.OnPathfinderCurrentPos += OnPositionChanged;
                    _rd = new RD(Utility.RDSettings, _navQueryCallback);
                    // Clearing the shared list lets tiles that an earlier instance already tried
                    // be downloaded again for this one.
                    _loadedFiles.Clear();
                    // When _rd fails to initialize, the instance stays usable but inert. The load
                    // and query methods check IsInitialized and return false, 0 or the
                    // straight-line fallback.
                    if (!_rd.IsInitialized)
                    {
                        Logging.WriteNavigator("RD wasn't able to initialized, nothing can work without it");
                        return;
                    }
                    // Runs inside the lock, so the blocking version request delays construction,
                    // and any other locked Pather call, until the server answers or the request
                    // throws.
                    AddMeshFile();
                }
                catch (Exception e)
                {
                    Logging.WriteError("wManager.Wow.Helpers.Pather.Pather(): " + e);
                }
            }
        }
        /// <summary>
        /// Blocks until the request completes; 10000 is passed to Others.GetRequest as its last
        /// argument. Only a reply of exactly "1" after trimming counts as true, and any exception,
        /// including a failed request surfacing through Wait or Result, gives false.
        /// </summary>
        internal static bool CheckRemoteVersion()
        {
            try
            {
                var req = Others.GetRequest(PathfinderURL,
                    Packets.PathfinderProtocol + " Pathfinder", true, 10000);
                req.Wait();
                return req.Result.Trim() == "1";
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Handler for position reports from the callback passed to _rd. The reported array is in
        /// Recast order, so it is converted to WoW coordinates before LoadAround computes tiles
        /// from it.
        /// </summary>
        void OnPositionChanged(float[] pos)
        {
            Vector3 playerPos = new Vector3(Utility.ToWoW(pos));
            LoadAround(playerPos);
        }

        /// <summary>
        /// Keeps the local continent folder in step with the server's mesh version. A changed or
        /// missing version wipes the old tile files and records the new version, and gzip-signed
        /// .wrdz files are then removed whatever the version. Every failure, including a failed
        /// request, is swallowed, so construction continues.
        /// </summary>
        private void AddMeshFile()
        {
            try
            {
                // The request runs on a pool thread, but Wait blocks the constructor until it
                // finishes.
                var task = System.Threading.Tasks.Task.Run(() => Others.GetRequest(PathfinderURL,
                    "Request To Download Mesh Files " + Continent));
                task.Wait();

                // Only replies of 1 to 29 characters after trimming are taken as a version string.
                // Empty or longer replies skip the whole cleanup, leaving existing files
                // untouched.
                if (!string.IsNullOrEmpty(task.Result) && task.Result.Trim().Length > 0 &&
                    task.Result.Trim().Length < 30)
                {
                    string continentFolder = _pathMeshsFolder + @"\" + Continent + @"\";
                    Directory.CreateDirectory(continentFolder);

                    // Versions are compared after trimming both sides. For example, a stored "12"
                    // and a reply "12\r\n" match, so nothing is deleted, while a reply "13"
                    // triggers the wipe and rewrites lastVersion.txt.
                    if (!File.Exists(continentFolder + @"lastVersion.txt") ||
                        File.ReadAllText(continentFolder + @"lastVersion.txt").Trim() != (task.Result.Trim()))
                    {
                        foreach (var file in Directory.GetFiles(continentFolder)) // delete previous version
                        {
                            // Only these three extensions are removed; lastVersion.txt and any
                            // other files in the folder are kept.
                            if (file.EndsWith(".wrd") || file.EndsWith(".wrdz") || file.EndsWith(".wrd.zip"))
                                File.Delete(file);
                        }

                        File.WriteAllText(continentFolder + @"lastVersion.txt", task.Result.Trim());
                    }

                    string[] files = Directory.GetFiles(continentFolder);
                    foreach (var file in files) // delete gzip-compressed .wrdz files
                    {
                        if (file.EndsWith(".wrdz"))
                        {
                            try
                            {
                                // Only the first two bytes are read; 0x1F 0x8B is the gzip magic
                                // number.
                                byte[] fileSignature = new byte[2];
                                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                                {
                                    fs.Read(fileSignature, 0, fileSignature.Length);
                                    if (fileSignature[0] == 0x1F && fileSignature[1] == 0x8B)
                                    {
                                        // The stream is closed before the delete so that its open
                                        // handle does not make File.Delete fail.
                                        fs.Close();
                                        File.Delete(file);
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        public void Dispose()
        {
            lock (PathFinderLocker)
                try
                {
                    // Detaching the handler stops later position reports from calling LoadAround
                    // on a disposed instance.
                    _navQueryCallback.OnPathfinderCurrentPos -= OnPositionChanged;
                    // _rd is disposed only when it initialized, and any exception during disposal
                    // is swallowed.
                    if (_rd != null && _rd.IsInitialized)
                        _rd.Dispose();
                }
                catch (Exception)
                {
                }
        }

        /// <summary>
        /// The three Report wrappers differ only in the area type they pass: Danger, BigDanger, or
        /// Ground, which marks a circle back as ordinary ground.
        /// </summary>
        public bool ReportDangerArea(Vector3 position, float radius)
        {
            try
            {
                return ReportArea(position, radius, RD.PolyArea.Danger);
            }
            catch (Exception e)
            {
                Logging.WriteError("ReportArea(Vector3 position, float radius): " + e);
                return false;
            }
        }
        public bool ReportBigDangerArea(Vector3 position, float radius)
        {
            try
            {
                return ReportArea(position, radius, RD.PolyArea.BigDanger);
            }
            catch (Exception e)
            {
                Logging.WriteError("ReportArea(Vector3 position, float radius): " + e);
                return false;
            }
        }
        public bool ReportNormalArea(Vector3 position, float radius)
        {
            try
            {
                return ReportArea(position, radius, RD.PolyArea.Ground);
            }
            catch (Exception e)
            {
                Logging.WriteError("ReportArea(Vector3 position, float radius): " + e);
                return false;
            }
        }

        /// <summary>
        /// Marks every polygon in a circle around position with areaType and returns what
        /// _rd.MarkAreaInCircle reports, or false on an uninitialized _rd or on an exception.
        /// </summary>
        public bool ReportArea(Vector3 position, float radius, RD.PolyArea areaType)
        {
            bool result;
            try
            {
                if (!_rd.IsInitialized)
                    return false;
                lock (PathFinderLocker)
                {
                    // Tiles around the position are loaded first so the marking has polygons to
                    // act on even when the area was never visited.
                    LoadAround(position);
                    // The extents are in Recast axis order, so 10 bounds the vertical search and
                    // 0.5 the horizontal ones.
                    result = _rd.MarkAreaInCircle(Utility.ToFloatArray(Utility.ToRecast(position)), radius,
                        new[] { 0.5f, 10, 0.5f }, areaType);
                }
            }
            catch (Exception e)
            {
                Logging.WriteError("wManager.Wow.Helpers.Pather.ReportArea(): " + e);
                result = false;
            }
            return result;
        }

        public string GetTilePath(int x, int y)
        {
            string result;
            try
            {
                // Joins the mesh folder and the tile name. On an exception it returns an empty
                // string, which File.Exists reports as missing, so LoadTile then treats the tile
                // as absent.
                result = string.Format(@"{0}\{1}", _pathMeshsFolder, GetTileName(x, y));
            }
            catch (Exception e)
            {
                Logging.WriteError("GetTilePath(int x, int y): " + e);
                result = string.Empty;
            }
            return result;
        }



        /// <summary>
        /// Getting tile name by coordinates
        /// </summary>
        /// <param name="x">Tile x</param>
        /// <param name="y">Tile y</param>
        /// <param name="continentNameOnly">get the name without tile coordinates</param>
        /// <returns></returns>
        public string GetTileName(int x, int y, bool continentNameOnly = false)
        {
            // Delegates to PatherServer with this instance's continent. DownloadTile uses
            // continentNameOnly = true to get the continent part that the server request expects.
            return PatherServer.GetTileName(Continent, x, y, continentNameOnly);
        }


        /// <summary>
        /// Getting tile coordinates by location
        /// </summary>
        /// <param name="loc">Location in WoW coordinate</param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public static void GetTileByLocation(Vector3 loc, out float x, out float y)
        {
            // The returned x and y are fractional tile indices; LoadAround floors them and uses
            // the fraction to choose neighbours.
            PatherServer.GetTileByLocation(loc, out x, out y);
        }
        /// <summary>
        /// Getting tile coordinates by location
        /// </summary>
        /// <param name="loc">Location in Recast coordinate</param>
        /// <param name="x"></param>
        /// <param name="y"></param>
		public static void GetTileByLocation(float[] loc, out float x, out float y)
		{
			PatherServer.GetTileByLocation(loc, out x, out y);
		}

		/// <summary>
		/// Getting location by tile coordinates
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="loc">Location in Recast coordinate</param>
		public static void GetLocationByTile(float x, float y, out float[] loc)
        {
            // Widens the floats to double and reuses the double overload.
            GetLocationByTile((double)x, (double)y, out loc);
		}

		/// <summary>
		/// Getting location by tile coordinates
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="loc">Location in Recast coordinate</param>
		public static void GetLocationByTile(double x, double y, out float[] loc)
		{
			PatherServer.GetLocationByTile(x, y, out loc);
		}

        /// <summary>
        /// Loading all tiles if files exists
        /// </summary>
        public void LoadAllTiles()
        {
            // Walks the 64 by 64 grid, which is 4096 tile indices, holding the lock throughout.
            // Each missing file can cost a blocking server request.
            lock (PathFinderLocker)
                try
                {
                    if (!_rd.IsInitialized)
                        return;
                    for (int y = 0; y < 64; y++)
                    {
                        for (int x = 0; x < 64; x++)
                        {
                            // Downloading comes first so that the File.Exists check can see a file
                            // fetched just now.
                            DownloadTile(x, y);
                            if (File.Exists(Path.Combine(GetTilePath(x, y))))
                                LoadTile(x, y);
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.WriteError("LoadAllTiles(): " + e);
                }
        }

        /// <summary>
        /// Loading all surrounding tiles from a position
        /// </summary>
        /// <param name="loc"></param>
        public void LoadAround(Vector3 loc)
        {
            // Not locked itself; each LoadTile call takes the lock on its own.
            int tileX, tileY;
            float x, y;
            try
            {
                if (!_rd.IsInitialized)
                    return;

                // current tile
                GetTileByLocation(loc, out x, out y);

                // Floor, unlike a cast, rounds negative values down, so -0.3 gives tile -1 rather
                // than 0.
                tileX = (int)System.Math.Floor(x);
                tileY = (int)System.Math.Floor(y);
                LoadTile(tileX, tileY);

                // The fraction inside the tile picks the nearest corner. For x = 31.7 and y =
                // 20.2, tileX = 31 and tileY = 20; 31.7 >= 31.5 gives signX = +1 and 20.2 < 20.5
                // gives signY = -1, so tiles (31,20), (32,20), (31,19) and (32,19) are loaded.
                int signX = (x < tileX + 0.5) ? -1 : 1;
                int signY = (y < tileY + 0.5) ? -1 : 1;

                LoadTile(tileX + signX, tileY); // tile on horizontal
                LoadTile(tileX, tileY + signY); // tile on vertical
                LoadTile(tileX + signX, tileY + signY);
            }
            catch (Exception e)
            {
                Logging.WriteError("LoadAround(Vector3 loc): " + e);
            }
        }

        /// <summary>
        /// Loading a tile if exists
        /// </summary>
        /// <param name="x">X Index</param>
        /// <param name="y">Y Index</param>
        /// <returns></returns>
        public bool LoadTile(int x, int y)
        {
            // Returns true when the tile is already in _rd or was added now. A missing file, an
            // unreadable or undecodable file, empty data or a failed AddTile gives false.
            bool result;
            string tilePath;

            lock (PathFinderLocker)
                try
                {
                    if (!_rd.IsInitialized)
                    {
                        result = false;
                    }
                    else if (_rd.HasTile(x, y))
                    {
                        // A tile already held by _rd short-circuits the method: no download
                        // attempt, no file read and no added event.
                        result = true;
                    }
                    else
                    {
                        tilePath = GetTilePath(x, y);
                        // DownloadTile may download the file first, so the existence check
                        // below can succeed on the first request.
                        DownloadTile(x, y);

                        if (!File.Exists(tilePath))
                        {
                            result = false;
                        }
                        else
                        {
                            byte[] pathDecompressed;
                            try
                            {
                                // Undoes DownloadTile's steps in reverse: DPAPI Unprotect with the
                                // tile name as entropy and LocalMachine scope, then gzip
                                // decompression. A file protected on another machine, or under
                                // another name, throws here and is logged.
                                pathDecompressed = GZip.DecompressOnMemory(ProtectedData.Unprotect(File.ReadAllBytes(tilePath), Encoding.UTF8.GetBytes(GetTileName(x, y)), DataProtectionScope.LocalMachine));
                            }
                            catch (Exception e)
                            {
                                Logging.WriteError("wManager.Wow.Helpers.Pather.LoadTile() read tile: " + e);
                                pathDecompressed = null;
                            }
                            // Empty data is rejected before AddTile, so an empty decompression
                            // result counts as a failed load.
                            if (pathDecompressed == null || pathDecompressed.Length == 0)
                            {
                                result = false;
                            }
                            else
                            {
                                Logging.WriteNavigator("Fix: Mesh loaded from file " + tilePath);
                                bool isLoaded = _rd.AddTile(pathDecompressed);

                                // The added event fires only when AddTile succeeds, and it runs on
                                // its own thread.
                                if (isLoaded)
                                    RaiseMeshFileAdded(x, y);

                                result = isLoaded;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.WriteError("wManager.Wow.Helpers.Pather.LoadTile(): " + e);
                    result = false;
                }

            return result;
        }

        private bool TryGetFromServer(string continent, int x, int y, out byte[] data)
        {
            data = null;

            // Rejects a blank continent and indices below 0 or above 64 without contacting the
            // server.
            if (string.IsNullOrWhiteSpace(continent) || x < 0 || x > 64 || y < 0 || y > 64)
                return false;

            // Without a string variable named AuthentiqueToken2 no request is made, and the method
            // returns false.
            if (!Var.Exist("AuthentiqueToken2") || !Var.IsType("AuthentiqueToken2", typeof(string)))
                return false;

            // The request text is "Path ", the continent, "_", x, "-", y, a space and the token.
            // For continent "Abc" and tile (3,12) it starts "Path Abc_3-12 ".
            var req = System.Threading.Tasks.Task.Run(() => Others.GetRequest(PathfinderURL, "Path " + continent + "_" + x.ToString() + "-" + y.ToString() + " " + Var.GetVar<string>("AuthentiqueToken2")));
            req.Wait();
            try
            {
                // A blank reply, or this marker reply, leaves data null. Anything else must be
                // valid Base64, and a decoding failure is caught below, which also leaves data
                // null.
                if (!string.IsNullOrWhiteSpace(req.Result) && req.Result.Trim() != "OBFUSCATEDFILES")
                    data = Convert.FromBase64String(req.Result);
            }
            catch
            {
                data = null;
            }

            // Success requires non-empty decoded bytes.
            return data != null && data.Length > 0;
        }

        /// <summary>
        /// Fetches a tile from the server when no local file exists and writes it protected to
        /// disk. It returns true only when a file was written; a tile that is already local,
        /// already attempted or not available gives false.
        /// </summary>
        bool DownloadTile(int x, int y)
        {
            string tileName;

            try
            {
                if (!_rd.IsInitialized)
                    return false;

                tileName = GetTileName(x, y);

                if (string.IsNullOrEmpty(tileName))
                    return false;
                if (_loadedFiles.Contains(tileName))
                    return false;

                // The name is recorded before the attempt, so a failed or empty download is not
                // retried until a constructor clears the list.
                _loadedFiles.Add(tileName);

                Directory.CreateDirectory(_pathMeshsFolder + "\\PathFinder\\" + Continent + "C\\"); // the tile's folder

                // An existing file is never overwritten here, so a stale tile survives until
                // AddMeshFile deletes it on a version change.
                if (!Others.ExistFile(_pathMeshsFolder + "\\" + tileName))
                {
                    if (TryGetFromServer(GetTileName(x, y, true), x, y, out byte[] mesh))
                    {
                        Logging.WriteNavigator("Fix: Mesh does not exist for file: " + tileName + ", downloading ...");
                        // Protection uses the tile name as entropy with LocalMachine scope.
                        // LoadTile must pass the same name, and the file can be unprotected only
                        // on this machine.
                        byte[] encrypted = ProtectedData.Protect(mesh, Encoding.UTF8.GetBytes(tileName), DataProtectionScope.LocalMachine);
                        if (encrypted.Length > 0)
                        {
                            // The file is written at the same folder-plus-tile-name path that
                            // GetTilePath gives LoadTile.
                            File.WriteAllBytes(_pathMeshsFolder + "\\" + tileName, encrypted);
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                Logging.WriteError("wManager.Wow.Helpers.Pather.OnMeshFileAdded(): " + e);
                return false;
            }
        }

        /// <summary>
        /// Removes a tile from _rd under the lock. The removed event fires only when RemoveTileAt
        /// succeeds; otherwise the result is false with no event.
        /// </summary>
        public bool RemoveTile(int x, int y)
        {
            bool result;
            try
            {
                if (!_rd.IsInitialized)
                    return false;
                lock (PathFinderLocker)
                {
                    bool status = _rd.RemoveTileAt(x, y);
                    if (status)
                        RaiseMeshFileRemoved(x, y);
                    result = status;
                }
            }
            catch (Exception e)
            {
                Logging.WriteError("wManager.Wow.Helpers.Pather.RemoveTile(): " + e);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Find Z position of a location
        /// </summary>
        /// <param name="position">Location</param>
        /// <param name="strict">If true, then returns 0 if there is no surface where our target position is located at (X-Y)</param>
        /// <returns>Invalid: 0, otherwise Z</returns>
        public float FindZ(Vector3 position, bool strict = false)
        {
            // Loads the surrounding tiles, then asks _rd.FindZ for the surface height at the
            // position's X-Y. It returns 0 when _rd is not initialized or on an exception.
            try
            {
                lock (PathFinderLocker)
                {
                    if (!_rd.IsInitialized)
                        return 0;

                    float[] resultExts;

                    // Both searches reach 2000 vertically. Strict mode narrows the horizontal
                    // search to 3.5 instead of 15.5, so it finds only a surface almost directly
                    // under the point.
                    if (strict)
                        resultExts = new[] { 3.5f, 2000, 3.5f };
                    else
                        resultExts = new[] { 15.5f, 2000, 15.5f };


                    float[] recastPos = Utility.ToFloatArray(Utility.ToRecast(position));

                    // LoadAround takes the WoW-space vector, while _rd.FindZ below takes the
                    // Recast-space array built just above.
                    LoadAround(position);

                    return _rd.FindZ(recastPos, resultExts, strict);
                }
            }
            catch (Exception e)
            {
                Logging.WriteError("wManager.Wow.Helpers.Pather.GetWoWZ(): " + e);
                return 0;
            }
        }

        /// <summary>
        /// Compute a path from start to end position!
        /// </summary>
        /// <param name="start">Start location</param>
        /// <param name="end">End location</param>
        /// <param name="resultSuccess"></param>
        /// <param name="resultPartial"></param>
        /// <param name="maxPathCount">Max path count</param>
        /// <param name="wallDistance"></param>
        /// <param name="bigExtents"></param>
        /// <returns>Location path</returns>
        public List<Vector3> FindPath(Vector3 startVec, Vector3 endVec,
            out bool resultSuccess, out bool resultPartial, int maxPathCount = 15000, float wallDistance = 1.5f, bool bigExtents = false, bool skipIfPartiel = false)
        {
            // Returns the path in WoW coordinates when any attempt succeeds, including a partial
            // one, which is returned with resultPartial true. On failure or exception it returns
            // the two-point list [startVec, endVec] with resultSuccess false and resultPartial
            // true.
            lock (PathFinderLocker)
                try
                {
                    if (_rd.IsInitialized)
                    {
                        float[] exts;

                        // The extents are in Recast axis order (horizontal, vertical, horizontal).
                        // bigExtents widens them enough to snap points far from the mesh, and it
                        // also skips the narrow first attempt below.
                        if (bigExtents)
                        {
                            exts = Utility.ToFloatArray(new Vector3(10000, 3000, 10000));
                        }
                        else
                        {
                            exts = Utility.ToFloatArray(new Vector3(5, 2000, 5));
                        }

                        List<float> path = null;
                        float[] start = Utility.ToFloatArray(Utility.ToRecast(startVec));
                        float[] end = Utility.ToFloatArray(Utility.ToRecast(endVec));

                        LoadAround(startVec);
                        LoadAround(endVec);

                        // For long routes, tiles along the straight line are loaded too, so the
                        // mesh between the endpoints is present.
                        if (startVec.DistanceTo(endVec) > Utility.TileSize * 2)
                        {
                            // For example, a distance of 5.5 tile sizes loops while i <= 4.5,
                            // loading around points 1, 2, 3 and 4 tile sizes from the start.
                            for (int i = 1; i <= startVec.DistanceTo(endVec) / Utility.TileSize - 1; i++)
                            {
                                Vector3 pointFirst = Utility.GetPostion2DOfLineByDistance(startVec, endVec, i * Utility.TileSize);
                                LoadAround(pointFirst);
                            }
                        }

                        resultPartial = false;
                        resultSuccess = false;
                        // The first attempt keeps the horizontal extents but limits the vertical
                        // search to 6. The full extents are tried only when that attempt fails or
                        // is partial, or at once with bigExtents.
                        if (!bigExtents) // first we look if we can find close position without navigate it really require(prevent failing when we not really need)(eg: vineyard next to booty bay seem really bug)
                            resultSuccess = _rd.FindPath(start, end, new[] { exts[0], 6, exts[2] }, maxPathCount, ref path, ref resultPartial);
                        // The second attempt reuses path and resultPartial, so its output replaces
                        // that of the first attempt.
                        if (resultPartial || !resultSuccess)
                            resultSuccess = _rd.FindPath(start, end, exts, maxPathCount, ref path, ref resultPartial);

                        // The log lines give integer tile indices for both ends, making it
                        // possible to check which tile files were involved.
                        if (resultPartial || !resultSuccess)
                        {
                            float xSt, ySt, xEs, yEs;
                            GetTileByLocation(startVec, out xSt, out ySt);
                            GetTileByLocation(endVec, out xEs, out yEs);
                            if (resultPartial)
                                Logging.WriteNavigator($"Find a path from (x:{startVec.X}, y:{startVec.Y}, z:{startVec.Z}, Cont: {Continent}, TileXStart:{(int)xSt}, TileYStart:{(int)ySt}) " +
                                                       $"to (x:{endVec.X}, y:{endVec.Y}, z:{endVec.Z}, Cont: {Continent}, TileXEnd:{(int)xEs}, TileYEnd:{(int)yEs}) is partial.\n");
                            if (!resultSuccess)
                                Logging.WriteNavigator($"No path found. from (x:{startVec.X}, y:{startVec.Y}, z:{startVec.Z}, Cont: {Continent}, TileXStart:{(int)xSt}, TileYStart:{(int)ySt}) " +
                                                       $"to (x:{endVec.X}, y:{endVec.Y}, z:{endVec.Z}, Cont: {Continent}, TileXEnd:{(int)xEs}, TileYEnd:{(int)yEs})");
                        }
                        // Only a path from a successful attempt, full or partial, reaches the
                        // conversion; otherwise execution falls through to the fallback below.
                        if (path != null & resultSuccess)
                        {
                            try
                            {
                                if (wallDistance > 0)
                                {
                                    // A failure of the wall-distance adjustment is logged, and the
                                    // path is still converted and returned.
                                    _rd.FixPathByDistanceToWall(ref path, wallDistance);
                                }
                            }
                            catch (Exception e)
                            {
                                Logging.WriteError("FindPath():FixPathByDistanceToWall(): " + e);
                            }

                            // The path is a flat list of floats in x, y, z triples, so point i is
                            // at 3i, 3i+1 and 3i+2; each point is converted back to WoW space.
                            List<Vector3> result = new List<Vector3>(path.Count / 3);
                            for (int i = 0; i < path.Count / 3; i++)
                                result.Add(Utility.ToWoW(new Vector3(path[i * 3], path[i * 3 + 1], path[i * 3 + 2])));
                            resultSuccess = true;
                            return result;
                        }
                    }
                }
                catch (Exception e)
                {
                    var continentInfo =string.Empty;
                    try
                    {
                        // The continent text is built in its own try so that a failure reading
                        // Usefuls.ContinentNameMpq cannot stop the main error from being logged.
                        continentInfo = "Continent " + Continent + ", ContinentNameMpq " + Usefuls.ContinentNameMpq;
                    }
                    catch { }

                    Logging.WriteError("FindPath(): " + continentInfo + ", " + e);
                }
            // The fallback is a straight line between the two points, and it is flagged as failed
            // and partial.
            resultSuccess = false;
            resultPartial = true;
            try
            {
                return new List<Vector3>() { startVec, endVec };
            }
            catch
            {
                return new List<Vector3>();
            }
        }

        public event MeshFileAddedHandler OnMeshFileAdded;
        public delegate void MeshFileAddedHandler(float x, float y);
        /// <summary>
        /// Each event gets a new lowest-priority thread, so handlers run outside PathFinderLocker
        /// even though LoadTile calls this while holding it. A handler that calls back into Pather
        /// waits for the lock instead of re-entering it.
        /// </summary>
        void RaiseMeshFileAdded(float x, float y)
        {
            Thread loadMesh = new Thread(new ParameterizedThreadStart(RaiseMeshFileAdded))
            {
                Name = "loadMesh",
                Priority = ThreadPriority.Lowest
            };
            // The two coordinates are packed into one array because ParameterizedThreadStart
            // passes a single object.
            float[] request = { x, y };
            loadMesh.Start(request);
        }
        void RaiseMeshFileAdded(object o)
        {
            try
            {
                float[] request = (float[])o;
                // Copying the delegate to a local first keeps an unsubscribe between the null
                // check and the call from causing a NullReferenceException. Handler exceptions are
                // swallowed.
                MeshFileAddedHandler handler = OnMeshFileAdded;
                handler?.Invoke(request[0], request[1]);
            }
            catch
            { }
        }

        public event MeshFileRemovedHandler OnMeshFileRemoved;
        public delegate void MeshFileRemovedHandler(float x, float y);
        /// <summary>
        /// Mirrors RaiseMeshFileAdded for removals, but thread creation and start are also inside
        /// the try, so a failure to start the thread is swallowed too.
        /// </summary>
        void RaiseMeshFileRemoved(float x, float y)
        {
            try
            {
                Thread loadMesh = new Thread(new ParameterizedThreadStart(RaiseMeshFileRemoved))
                {
                    Name = "UnloadMesh",
                    Priority = ThreadPriority.Lowest
                };
                float[] request = { x, y };
                loadMesh.Start(request);
            }
            catch
            { }
        }

        void RaiseMeshFileRemoved(object o)
        {
            try
            {
                float[] request = (float[])o;
                // As with the added event, the delegate is copied to a local and handler
                // exceptions are swallowed.
                MeshFileRemovedHandler handler = OnMeshFileRemoved;
                handler?.Invoke(request[0], request[1]);
            }
            catch
            { }
        }

        /// <summary>
        /// Navigation Mesh Query Callback
        /// </summary>
        private sealed class NavMeshCallback : NavMeshQueryCallback
        {
            // Nav Position
            public delegate void PositionCallback(float[] pos);
            /// <summary>
            /// Raised by PathfinderCurrentPos with the position array as given. The Pather
            /// constructor subscribes OnPositionChanged, and Dispose removes it.
            /// </summary>
            public event PositionCallback OnPathfinderCurrentPos;
			public void PathfinderCurrentPos(float[] pos)
			{
                OnPathfinderCurrentPos?.Invoke(pos);
			}
		}
    }
}
