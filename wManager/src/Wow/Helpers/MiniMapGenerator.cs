/*
 * Builds a minimap picture for the current continent by stitching tile images from disk, fetching
 * missing ones once from a remote store, then draws landmark circles and connecting lines over it
 * and crops it to screen size around a center point. PathImage drives the process: it works out a
 * tile range from screen size and zoom, creates a MinimapImage that loads and paints the tiles,
 * draws the LandmarksMiniMap entries onto that bitmap, and replaces it with the crop.
 * LandmarksMiniMap guards its list by locking on itself. MinimapImage keeps a static cache of
 * loaded tiles, and the class keeps a static list of attempted downloads; both are shared by every
 * image for the life of the process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Math = System.Math;
using robotManager.Helpful;
using wManager.Wow.Helpers.PathFinderClass;

namespace wManager.Wow.Helpers
{
    public static class MiniMapGenerator
    {
        /// <summary>
        /// Read at each Generate call; it switches every Graphics surface used here between low and
        /// high quality.
        /// </summary>
        public static bool LowQuality = true;
        /// <summary>
        /// Pixel size of one tile at zoom 1; PathImage divides screen size by it to get a tile
        /// count.
        /// </summary>
        public const int TileImgSize = 256;
        /// <summary>
        /// Paths whose download was already tried; a missing file on this list is skipped on later
        /// passes instead of being fetched again, even if the first try failed. Entries are never
        /// removed.
        /// </summary>
        private static List<string> _downloadsAttempts = new List<string>();

        /// <summary>
        /// One marker on the minimap: a circle at a world position, optionally joined by a line to
        /// each landmark whose Id equals ConnectWithId.
        /// </summary>
        public class LandmarkMiniMap : ICloneable
        {
            public Vector3 Position = new Vector3(0, 0, 0, "");
            public Color Color = Color.Blue;
            public bool Filled;
            public float Size = 10;
            public float Opacity;
            public string Id = string.Empty;
            public string ConnectWithId = string.Empty;
            public bool AutoResizeIn3DRadar = true;

            /// <summary>
            /// The constructor always overwrites the Blue initializer, so leaving out color gives
            /// default(Color); circles still draw it as black because drawing swaps in an alpha
            /// from Opacity. Opacity is multiplied by 255 for Color.FromArgb, so it must stay
            /// between 0 and 1.
            /// </summary>
            public LandmarkMiniMap(Vector3 position, string id, Color color = default(Color), float size = 10, string connectWithId = "", bool filled = false, float opacity = 1, bool autoResizeIn3DRadar = true)
            {
                Position = position;
                Color = color;
                Size = size;
                Id = id;
                ConnectWithId = connectWithId;
                Filled = filled;
                Opacity = opacity;
                AutoResizeIn3DRadar = autoResizeIn3DRadar;
            }

            /// <summary>
            /// Builds a new landmark from the same field values, so the copy's fields can be
            /// reassigned without touching this one.
            /// </summary>
            public object Clone()
            {
                return new LandmarkMiniMap(Position, Id, Color, Size, ConnectWithId, Filled, Opacity,
                    AutoResizeIn3DRadar);
            }
        }

        /// <summary>
        /// List of landmarks in which every operation locks on the instance.
        /// </summary>
        public class LandmarksMiniMap : ICloneable
        {
            private List<LandmarkMiniMap> _landmarks = new List<LandmarkMiniMap>();

            /// <summary>
            /// Deep copy taken under the lock, giving a renderer a snapshot that later Add or
            /// Remove calls cannot change; on any exception it logs and returns an empty set rather
            /// than a partial one.
            /// </summary>
            public object Clone()
            {
                lock (this)
                {
                    try
                    {
                        List<LandmarkMiniMap> landmarks = new List<LandmarkMiniMap>();
                        for (int i = 0; i < _landmarks.Count; i++)
                        {
                            landmarks.Add((LandmarkMiniMap) _landmarks[i].Clone());
                        }

                        return new LandmarksMiniMap() {_landmarks = landmarks};
                    }
                    catch (Exception ex)
                    {
                        Logging.WriteError("MiniMapGenerator > Clone(): " + ex, true);
                    }

                    return new LandmarksMiniMap();
                }
            }

            /// <summary>
            /// Returns the live list, not a copy; the lock covers only reading the reference, so
            /// enumerating it, as PathImage.Generate does, is not guarded against concurrent
            /// changes. Use Clone for a stable snapshot.
            /// </summary>
            public List<LandmarkMiniMap> Landmarks
            {
                get
                {
                    lock (this)
                        return _landmarks;
                }
            }

            public void Add(LandmarkMiniMap landmark)
            {
                lock (this)
                    _landmarks.Add(landmark);
            }

            public void Add(List<LandmarkMiniMap> landmarks)
            {
                lock (this)
                    _landmarks.AddRange(landmarks);
            }

            public void Add(Vector3 position, string id, Color color = default(Color), float size = 10,
                string connectWithId = "", bool filled = false, float opacity = 1, bool autoResizeIn3DRadar = true)
            {
                Add(new LandmarkMiniMap(position, id, color, size, connectWithId, filled, opacity,
                    autoResizeIn3DRadar));
            }

            /// <summary>
            /// Removes every landmark with this id, not just the first.
            /// </summary>
            public void Remove(string id)
            {
                Remove(new List<string> {id});
            }

            public void Remove(List<string> ids)
            {
                lock (this)
                {
                    // Walks backwards so that RemoveAt never shifts an index not yet visited.
                    for (int i = _landmarks.Count - 1; i >= 0; i--)
                    {
                        if (ids.Contains(_landmarks[i].Id))
                            _landmarks.RemoveAt(i);
                    }
                }
            }

            public void RemoveAll()
            {
                lock (this)
                    _landmarks.Clear();
            }
        }

        /// <summary>
        /// Composite bitmap of a rectangular block of map tiles, from startX to endX and startY to
        /// endY inclusive.
        /// </summary>
        public class MinimapImage
        {
            public MinimapImage(string world, int width, int height, int startX, int endX, int startY, int endY)
            {
                World = world;
                Result = new Bitmap(width, height);
                // Inclusive ranges: start 30 and end 32 give 3 tiles. With integer division, width
                // 768 over 3 tiles gives 256 per tile; any remainder leaves an unpainted strip at
                // the right or bottom edge.
                TilesX = endX - startX + 1;
                TilesY = endY - startY + 1;
                TileWidth = width / TilesX;
                TileHeight = height / TilesY;
                StartTileX = startX;
                StartTileY = startY;
            }

            /// <summary>
            /// Loaded tile images keyed by file path, shared by all instances.
            /// </summary>
            private static List<CachedTile> _images = new List<CachedTile>();

            public Bitmap Result { get; set; }

            public string World { get; }

            public int TileWidth { get; }

            public int TileHeight { get; }

            public int TilesX { get; }

            public int TilesY { get; }

            public int StartTileX { get; }

            public int StartTileY { get; }

            /// <summary>
            /// Paints each available tile into Result at its grid cell; cells whose tile is missing
            /// and cannot be downloaded stay blank.
            /// </summary>
            public void Generate()
            {
                using (Graphics graphics = Graphics.FromImage(Result))
                {
                    if (LowQuality)
                        graphics.ToLowQuality();
                    else
                        graphics.ToHighQuality();

                    // Trims the shared cache from its oldest entries until it holds no more than
                    // this grid's cell count, e.g. at most 9 for a 3 by 3 grid, before new tiles
                    // are loaded.
                    while (_images.Count > TilesY * TilesX)
                    {
                        try
                        {
                            if (_images[0].Image != null)
                                _images[0].Image.Dispose();
                            _images[0] = null;
                            _images.RemoveAt(0);
                        }
                        catch
                        {
                        }
                    }

                    for (int y = 0; y < TilesY; y++)
                    {
                        for (int x = 0; x < TilesX; x++)
                        {
                            int tileX = StartTileX + x;
                            int tileY = StartTileY + y;

                            // The path uses the current continent from Usefuls.ContinentNameMpq,
                            // not the World passed to the constructor.
                            string filePath =
                                GetPath(PatherServer.GetTileName(Usefuls.ContinentNameMpq, tileX, tileY, true), tileX, tileY);
                            if (!File.Exists(filePath))
                            {
                                // The path is recorded before downloading, so each missing file is
                                // requested at most once per process.
                                if (_downloadsAttempts.Contains(filePath)) continue;
                                _downloadsAttempts.Add(filePath);

                                // Only tiles within 0..64 on both axes are requested. A failed
                                // download skips the cell; out-of-range tiles fall through to
                                // loading, which throws, so the cell stays blank.
                                if (tileX >= 0 && tileX <= 64 && tileY >= 0 && tileY <= 64 &&
                                    !Others.DownloadFile(GetTileUrl(PatherServer.GetTileName(Usefuls.ContinentNameMpq, tileX, tileY, true), tileX,
                                        tileY), filePath, false, true))
                                {
                                    continue;
                                }
                            }

                            int tileCoordX = x * TileWidth;
                            int tileCoordY = y * TileHeight;

                            try
                            {
                                // Loads from disk only when no cache entry has this path, so a
                                // tile reused across calls is read once until trimmed; load errors
                                // are swallowed.
                                if (_images.All(i => i.FilePath != filePath))
                                    _images.Add(new CachedTile {FilePath = filePath, Image = Image.FromFile(filePath)});
                            }
                            catch
                            {
                            }

                            try
                            {
                                // If the tile never got cached, FirstOrDefault returns null and
                                // the dereference throws and is caught, leaving the cell blank.
                                // Drawing at TileWidth by TileHeight scales each tile to the
                                // zoomed cell size.
                                graphics.DrawImage(_images.FirstOrDefault(i => i.FilePath == filePath).Image,
                                    tileCoordX, tileCoordY, TileWidth, TileHeight);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Releases the bitmap and nulls Result; reading Result afterwards gives null.
            /// </summary>
            public void Dispose()
            {
                if (Result != null)
                    Result.Dispose();
                Result = null;
            }

            /// <summary>
            /// Local layout under the current directory: Data\Maps\&lt;tile
            /// name&gt;\map&lt;x&gt;_&lt;y&gt;.blp.
            /// </summary>
            private static string GetPath(string mpqTileName, int tileX, int tileY)
            {
                return string.Format(@"{0}\Data\Maps\{1}\map{2}_{3}.blp",
                    Others.GetCurrentDirectory, mpqTileName, tileX, tileY);
            }

            /// <summary>
            /// The remote store mirrors the local layout under a folder named by
            /// Information.WRobotVersion.
            /// </summary>
            private static string GetTileUrl(string mpqTileName, int tileX, int tileY)
            {
                return string.Format(@"https://raw.githubusercontent.com/brinetix/DalnoBex/master/" + Information.WRobotVersion + @"/Tiles/{0}/map{1}_{2}.blp", mpqTileName, tileX,
                    tileY);
            }

            /// <summary>
            /// Cache entry pairing a loaded image with the file it came from.
            /// </summary>
            internal sealed class CachedTile
            {
                public Image Image;
                public string FilePath = string.Empty;
            }
        }

        /// <summary>
        /// Screen-sized view of the map centered on a world position, with landmarks drawn on it.
        /// </summary>
        public class PathImage
        {
            /// <summary>
            /// Width and Height stay zero until Generate sets them.
            /// </summary>
            public PathImage(string world, Vector3 center, LandmarksMiniMap landmarks, float zoom = 1)
            {
                World = world;
                Width = 0;
                Height = 0;
                Landmarks = landmarks;
                Zoom = zoom;
                Center = center;
            }

            public MinimapImage Background { get; private set; }

            public LandmarksMiniMap Landmarks { get; private set; }

            public Vector3 Center { get; private set; }

            public string World { get; private set; }

            public int Width { get; set; }

            public int Height { get; set; }

            public float Zoom { get; set; }

            /// <summary>
            /// Background is null until Generate has run, so reading Result earlier throws.
            /// </summary>
            public Bitmap Result
            {
                get { return Background.Result; }
            }

            /// <summary>
            /// Disposes the background bitmap but keeps the MinimapImage reference.
            /// </summary>
            public void Dispose()
            {
                if (Background != null)
                    Background.Dispose();
            }

            /// <summary>
            /// A non-positive screen size returns at once and leaves any earlier result in place.
            /// </summary>
            public void Generate(double screenW, double screenH)
            {
                if (screenW <= 0 || screenH <= 0)
                    return;

                float centerX, centerY;
                // Converts the center to fractional tile coordinates: the integer part picks the
                // tile and the fraction is the position inside it.
                Pather.GetTileByLocation(Center.ToRecast().ToFloatArray(),
                    out centerX, out centerY);

                // Half the tiles needed to cover the screen, plus one spare tile per side, divided
                // by zoom. For screenW 800 at zoom 1, (800/256 + 2) / 2 = 2.56, truncated to 2, so
                // center tile 32 gives tiles 30..34.
                var fromTileX = (int) centerX - (int) ((screenW / TileImgSize + 2) / 2 / Zoom);
                var toTileX = (int) centerX + (int) ((screenW / TileImgSize + 2) / 2 / Zoom);

                var fromTileY = (int) centerY - (int) ((screenH / TileImgSize + 2) / 2 / Zoom);
                var toTileY = (int) centerY + (int) ((screenH / TileImgSize + 2) / 2 / Zoom);

                // At high zoom the half-width truncates to 0, e.g. 2.56 / 4, so the range is
                // widened by one tile on each side, clamped to 0..64.
                if (fromTileX == toTileX)
                {
                    fromTileX = Math.Max(0, fromTileX - 1);
                    toTileX = Math.Min(64, toTileX + 1);
                }

                if (fromTileY == toTileY)
                {
                    fromTileY = Math.Max(0, fromTileY - 1);
                    toTileY = Math.Min(64, toTileY + 1);
                }

                // Tiles 30..34 give 5 * 256 = 1280 pixels; at zoom 2 Width becomes 2560 and each
                // tile is drawn at 512.
                int retW = (toTileX - fromTileX + 1) * TileImgSize;
                int retH = (toTileY - fromTileY + 1) * TileImgSize;

                Width = (int) (retW * Zoom);
                Height = (int) (retH * Zoom);

                // Frees the previous background, since Generate may be called repeatedly.
                Dispose();
                Background = new MinimapImage(World, Width, Height, fromTileX, toTileX, fromTileY, toTileY);
                Background.Generate();

                using (Graphics graphics = Graphics.FromImage(Background.Result))
                {
                    if (LowQuality)
                        graphics.ToLowQuality();
                    else
                        graphics.ToHighQuality();

                    foreach (LandmarkMiniMap landmark in Landmarks.Landmarks)
                    {
                        Pather.GetTileByLocation(landmark.Position.ToRecast().ToFloatArray(),
                            out float posX, out float posY);

                        // A tile offset from the grid origin times tile pixel size gives a pixel
                        // position: tile coordinate 31.5 with fromTileX 30 and TileWidth 256 gives
                        // x 384.
                        posX -= fromTileX;
                        posY -= fromTileY;

                        PointF point = new PointF(posX * Background.TileWidth,
                            posY * Background.TileHeight);

                        // Size is the diameter in pixels, not scaled by zoom, and the circle is
                        // centered on the point.
                        if (landmark.Filled)
                            using (var brush = new SolidBrush(Color.FromArgb((int) (landmark.Opacity * 255), landmark.Color)))
                                graphics.FillEllipse(brush,
                                    point.X - landmark.Size / 2, point.Y - landmark.Size / 2,
                                    landmark.Size, landmark.Size);
                        else
                            using (var pen = new Pen(Color.FromArgb((int) (landmark.Opacity * 255), landmark.Color), 2))
                                graphics.DrawEllipse(pen,
                                    point.X - landmark.Size / 2, point.Y - landmark.Size / 2,
                                    landmark.Size, landmark.Size);
                    }

                    // For each landmark with ConnectWithId set, draws one polyline from it through
                    // every landmark with that Id in list order. The pen uses the landmark's Color
                    // as it is, without the Opacity alpha.
                    foreach (LandmarkMiniMap landmarkConnection in Landmarks.Landmarks)
                    {
                        if (string.IsNullOrWhiteSpace(landmarkConnection.ConnectWithId)) continue;
                        List<PointF> path = new List<PointF>();

                        Pather.GetTileByLocation(landmarkConnection.Position.ToRecast().ToFloatArray(),
                            out float posX, out float posY);

                        posX -= fromTileX;
                        posY -= fromTileY;

                        PointF point = new PointF(posX * Background.TileWidth,
                            posY * Background.TileHeight);

                        path.Add(point);

                        foreach (LandmarkMiniMap landmark in Landmarks.Landmarks)
                        {
                            if (landmark.Id != landmarkConnection.ConnectWithId)
                                continue;

                            Pather.GetTileByLocation(landmark.Position.ToRecast().ToFloatArray(),
                                out posX, out posY);

                            posX -= fromTileX;
                            posY -= fromTileY;

                            point = new PointF(posX * Background.TileWidth, posY * Background.TileHeight);

                            path.Add(point);
                        }

                        // A line needs at least the start point and one match.
                        if (path.Count > 1)
                        {
                            using (var pen = new Pen(landmarkConnection.Color, 2))
                                graphics.DrawLines(pen, path.ToArray());
                        }
                    }
                }

                // Pixel position of the view center inside the background, found the same way as
                // for landmarks.
                centerX -= fromTileX;
                centerY -= fromTileY;

                System.Windows.Point center = new System.Windows.Point(centerX * Background.TileWidth,
                    centerY * Background.TileHeight);
                // Screen-sized window centered on that pixel.
                var cropped = new Rectangle((int) (center.X - screenW / 2), (int) (center.Y - screenH / 2), (int) screenW, (int) screenH);

                Bitmap target = new Bitmap(cropped.Width, cropped.Height);

                using (Graphics g = Graphics.FromImage(target))
                {
                    if (LowQuality)
                        g.ToLowQuality();
                    else
                        g.ToHighQuality();

                    g.DrawImage(Background.Result,
                        new Rectangle(0, 0, target.Width, target.Height),
                        cropped,
                        GraphicsUnit.Pixel);
                }

                // Swaps the background for a copy of the crop, so Result has screen size; the
                // temporary target is disposed once copied.
                Background.Result.Dispose();
                Background.Result = new Bitmap(target);
                target.Dispose();
            }
        }
    }
}
