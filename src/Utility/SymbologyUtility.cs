/*
 * Renders a preview of a feature style into a new width-by-height bitmap that the caller owns.
 * CreateStyleSample tests the style against the point, polyline and polygon interfaces in that
 * order and draws for the first match, so a style matching none comes back blank. Every branch
 * shares one opacity taken from Transparency. The point and image-line branches first ask
 * _GetBitmap for a named bitmap, and draw a shape or a line when it gives null.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;

namespace LANNOLOR.MapSuite.UserControls.Symbology.Utility
{
    public static class SymbologyUtility
    {
        /// <summary>
        /// Draws a preview of the style: a point's shape, a line across the middle (each drawn with
        /// its bitmap when one is named), or a filled square with its outline.
        /// </summary>
        public static Bitmap CreateStyleSample(ISymbologyFeatureStyle style, int width, int height)
        {
            // A new Bitmap starts fully transparent, so whatever no branch paints stays
            // see-through; the caller must dispose the result.
            var bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                // Transparency is a percentage, 100 being invisible.
                int alpha = 255 * (100 - style.Transparency) / 100;
                // For example, Transparency 40 gives 255 * 60 / 100 = 153. A Transparency outside
                // 0..100 gives an alpha outside 0..255, which Color.FromArgb rejects with an
                // exception.
                using (var fill = new SolidBrush(Color.FromArgb(alpha, style.FillColor)))
                {
                    var point = style as ISymbologyPointFeatureStyle;
                    var polyline = style as ISymbologyPolylineFeatureStyle;
                    var polygon = style as ISymbologyPolygonFeatureStyle;
                    Image image = point != null ? _GetBitmap(point.SymbolStyle, point.Bitmap) : null;
                    if (image != null)
                    {
                        // A point's bitmap is fitted into the sample, keeping its proportions.
                        float scale = Math.Min((float)width / image.Width, (float)height / image.Height);
                        // For example, a 32x16 bitmap in a 20x20 sample gives scale min(0.625,
                        // 1.25) = 0.625, so it is drawn 20x10 at (0, 5).
                        g.DrawImage(image, (width - image.Width * scale) / 2, (height - image.Height * scale) / 2, image.Width * scale, image.Height * scale);
                    }
                    else if (point != null)
                    {
                        // The shape's side stays between 1 and one less than the smaller side:
                        // PointSize 30 in a 20x16 sample gives 15, and PointSize 0 gives 1.
                        float size = Math.Max(1f, Math.Min(point.PointSize, Math.Min(width, height) - 1));
                        var box = new RectangleF((width - size) / 2, (height - size) / 2, size, size);
                        using (var path = new GraphicsPath())
                        using (var outline = new Pen(Color.FromArgb(alpha, point.OutlineColor), point.OutlineThickness))
                        {
                            switch (point.PointStyle)
                            {
                                case PointSymbolType.Square:
                                    path.AddRectangle(box);
                                    break;
                                case PointSymbolType.Triangle:
                                    path.AddPolygon(new[] { new PointF(box.Left + size / 2, box.Top), new PointF(box.Right, box.Bottom), new PointF(box.Left, box.Bottom) });
                                    break;
                                case PointSymbolType.Cross:
                                    // A cross is two overlapping bars, each a third of the box
                                    // thick; Winding fill paints their overlap instead of leaving
                                    // the hole that alternate fill would leave.
                                    path.AddRectangle(new RectangleF(box.Left, box.Top + size / 3, size, size / 3));
                                    path.AddRectangle(new RectangleF(box.Left + size / 3, box.Top, size / 3, size));
                                    path.FillMode = FillMode.Winding;
                                    break;
                                default:
                                    // Any PointStyle other than the three named gives a circle.
                                    path.AddEllipse(box);
                                    break;
                            }
                            g.FillPath(fill, path);
                            // The pen is built before this check, but a zero thickness draws no
                            // outline.
                            if (point.OutlineThickness > 0)
                            {
                                g.DrawPath(outline, path);
                            }
                        }
                    }
                    else if (polyline != null)
                    {
                        var imageLine = polyline as ISymbologyImagePolylineFeatureStyle;
                        image = imageLine != null ? _GetBitmap(imageLine.SymbolStyle, imageLine.Bitmap) : null;
                        if (image != null)
                        {
                            // The bitmap is repeated along the line, scaled to the sample's height.
                            int step = Math.Max(1, image.Width * height / Math.Max(1, image.Height));
                            // For example, an 8x4 bitmap in a sample 16 high gives step 8 * 16 / 4
                            // = 32; both Math.Max calls keep a zero height from dividing by zero
                            // and a zero step from looping forever.
                            for (int x = 0; x < width; x += step)
                            {
                                // The last tile may run past the right edge, where the bitmap
                                // clips it.
                                g.DrawImage(image, x, 0, step, height);
                            }
                        }
                        else if (polyline.LineStyle != LineDashStyle.NoLine)
                        {
                            // A line uses the fill brush, so its colour is FillColor at the shared
                            // opacity, and its width stays between 1 and the sample's height.
                            using (var pen = new Pen(fill, Math.Max(1f, Math.Min(polyline.LineThickness, height))))
                            {
                                // LineDashStyle is cast straight to DashStyle, so apart from
                                // NoLine its members must share DashStyle's numbers.
                                pen.DashStyle = (DashStyle)polyline.LineStyle;
                                g.DrawLine(pen, 0, height / 2f, width, height / 2f);
                            }
                        }
                    }
                    else if (polygon != null)
                    {
                        g.FillRectangle(fill, 1, 1, width - 2, height - 2);
                        if (polygon.OutlineStyle != LineDashStyle.NoLine && polygon.LineThickness > 0)
                        {
                            using (var pen = new Pen(Color.FromArgb(alpha, polygon.OutlineColor), Math.Min(polygon.LineThickness, height / 2f)))
                            {
                                pen.DashStyle = (DashStyle)polygon.OutlineStyle;
                                // DrawRectangle covers one pixel more than its width and height,
                                // so width - 3 ends the outline on the last column the fill
                                // reached.
                                g.DrawRectangle(pen, 1, 1, width - 3, height - 3);
                            }
                        }
                    }
                }
            }
            return bitmap;
        }

        /// <summary>
        /// The bitmap of a symbol drawn with one that is named, else null.
        /// </summary>
        private static Image _GetBitmap(SymbolStyle symbolStyle, ISymbologyPointBitmap bitmap)
        {
            // All four conditions must hold. A null result makes the caller draw a shape instead,
            // as it also does when GetResourceBitmap itself returns null.
            if (symbolStyle == SymbolStyle.CustomSymbol && bitmap != null && !string.IsNullOrEmpty(bitmap.BitmapName) && bitmap.GetResourceBitmap != null)
            {
                return bitmap.GetResourceBitmap(bitmap.BitmapName);
            }
            return null;
        }
    }
}
