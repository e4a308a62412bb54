/*
 * Two extension methods switch a Graphics object's drawing settings as one set: one favours speed,
 * the other quality. Both set the same five properties, so calling one fully replaces what the
 * other set, and shapes, image scaling, compositing, pixel offset and text all change together.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace robotManager.Helpful
{
    public static class GraphicsExtension
    {
        /// <summary>
        /// Draws fast: no smoothing, nearest pixels.
        /// </summary>
        public static void ToLowQuality(this Graphics graphics)
        {
            graphics.SmoothingMode = SmoothingMode.HighSpeed;
            graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
            graphics.CompositingQuality = CompositingQuality.HighSpeed;
            graphics.PixelOffsetMode = PixelOffsetMode.HighSpeed;
            // SingleBitPerPixel draws text without any antialiasing, which matches the speed
            // settings above.
            graphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixel;
        }

        /// <summary>
        /// Draws well: smoothed lines and text, bicubic scaling.
        /// </summary>
        public static void ToHighQuality(this Graphics graphics)
        {
            // AntiAlias here smooths shapes; text gets its own antialias setting below.
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.CompositingQuality = CompositingQuality.HighQuality;
            graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
        }
    }
}
