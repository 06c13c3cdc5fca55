/*
 * Holds the display settings for a terrain layer, which DEMSymbologyControl edits in place:
 * visibility, palette option, transparency percentage, the palette and an optional bitmap. The
 * constructor supplies defaults so that a new instance can be shown at once. Two helpers turn the
 * bitmap into a ThinkGeo point style by writing it as TIFF into a memory stream.
 */
using System;
using LANNOLOR.Generic.MikeZero.MzChart;
using System.IO;
using System.Drawing.Imaging;

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    /// <summary>
    /// This class defines the properties about the symbology setting of DEM layer. 
    /// </summary>
    public class DEMSymbologyControlData
    {
        #region PropertyDeclare

        /// <summary>
        /// Gets or sets a bool value indicating whether show this layer.
        /// </summary>
        public bool ShowSymbol { get; set; }

        /// <summary>
        /// Gets or sets a Bitmap object defining the symbols which this combination style use.
        /// </summary>
        public System.Drawing.Bitmap ImageSymbologyBitmap { get; set; }

        /// <summary>
        /// Gets or sets the color palette option of this layer.
        /// </summary>
        public DEMColorPaletteOption ColorPaletteOption { get; set; }

        /// <summary>
        /// Gets or sets the transparency of this layer in drawing.
        /// </summary>
        private int _Transparency;
        /// <summary>
        /// Gets or sets the transparency of this layer in drawing.
        /// </summary>        
        public int Transparency
        {
            get { return _Transparency; }
            set
            {
                // Values outside 0 to 100, such as 101 or -1, throw and keep the old value; the
                // transparency text box relies on this to reject input.
                if (value < 0 || value > 100)
                    throw new System.Exception("Transparency must be in [0, 100]");
                _Transparency = value;
            }
        }

        /// <summary>
        /// Get or set the MzPalette used to draw the layer appearance
        /// </summary>
        public LANNOLOR.Generic.MikeZero.MzChart.MzPalette Palette { get; set; }
        #endregion

        #region default value
        /// <summary>
        /// Constructor
        /// </summary>
        public DEMSymbologyControlData()
        {
            this.Transparency = 0;
            this.ColorPaletteOption = DEMColorPaletteOption.ShowSecondPaletteColor;
            // The palette is non-null by default, since the control reads its colours and values
            // without a null check.
            this.Palette = new MzPalette();
        }

        #endregion

        public void UpdateSimpleymbolStyle(ThinkGeo.MapSuite.Core.Style style)
        {
            // Expects a PointStyle and a non-null ImageSymbologyBitmap; the existing style object
            // is changed in place so that it draws the bitmap.
            ThinkGeo.MapSuite.Core.PointStyle pointStyle = style as ThinkGeo.MapSuite.Core.PointStyle;
            MemoryStream _ms = new MemoryStream();
            ImageSymbologyBitmap.Save(_ms, System.Drawing.Imaging.ImageFormat.Tiff);
            pointStyle.PointType = ThinkGeo.MapSuite.Core.PointType.Bitmap;
            pointStyle.Image = new ThinkGeo.MapSuite.Core.GeoImage(_ms);
        }

        protected internal ThinkGeo.MapSuite.Core.Style CreateSimpleSymbolStyle(LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface.ISymbologyFeatureStyle Symbol)
        {
            MemoryStream _ms = new MemoryStream();
            // Without a bitmap, the GeoImage is built over an empty stream.
            if (ImageSymbologyBitmap != null)
            {
                ImageSymbologyBitmap.Save(_ms, System.Drawing.Imaging.ImageFormat.Tiff);
            }
            return new ThinkGeo.MapSuite.Core.PointStyle(new ThinkGeo.MapSuite.Core.GeoImage(_ms));
        }
    }
}
