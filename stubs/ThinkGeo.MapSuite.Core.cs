/*
 * STAND-IN for the ThinkGeo map engine (ThinkGeo.MapSuite.Core), which is not available here. It
 * holds only the style types the symbology library creates; it draws nothing.
 */
using System.IO;

namespace ThinkGeo.MapSuite.Core
{
    /// <summary>
    /// A way of drawing features.
    /// </summary>
    public class Style
    {
    }

    public enum PointType
    {
        Symbol,
        Bitmap,
    }

    /// <summary>
    /// Draws points, with a bitmap when PointType is Bitmap.
    /// </summary>
    public class PointStyle : Style
    {
        public PointStyle(GeoImage image)
        {
            Image = image;
            PointType = PointType.Bitmap;
        }

        public PointType PointType { get; set; }

        public GeoImage Image { get; set; }
    }

    /// <summary>
    /// An image read from a stream; it keeps a copy of the stream's bytes.
    /// </summary>
    public class GeoImage
    {
        private readonly byte[] _bytes;

        public GeoImage(Stream stream)
        {
            var copy = new MemoryStream();
            stream.Position = 0;
            stream.CopyTo(copy);
            _bytes = copy.ToArray();
        }
    }
}
