/*
 * The data of a new layer that the add-layer dialog's panels edit, one class for each layer type.
 * Each layer has a title and a file; the raster grid adds its grid settings, the raster with
 * colours its colour ramp.
 */
using System.Drawing;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface.Utility;

namespace LANNOLOR.MapSuite.UserControls.Symbology.MockupData
{
    /// <summary>
    /// A layer read from a feature file.
    /// </summary>
    public class FeatureFileLayerSymbologyData : ISymbologyUIControlData
    {
        public string Title { get; set; }

        public string FileName { get; set; }

        public bool Validation(out string msg)
        {
            msg = string.Empty;
            return true;
        }
    }

    /// <summary>
    /// A layer read from an image file.
    /// </summary>
    public class ImageLayerSymbologyData : FeatureFileLayerSymbologyData
    {
    }

    /// <summary>
    /// A raster layer drawn along a colour ramp.
    /// </summary>
    public class ThinkGeoRasterSymbologyData : FeatureFileLayerSymbologyData, ISymbologyGraduatedColorSpecific
    {
        public ThinkGeoRasterSymbologyData()
        {
            ColorRamp = new ColorRamp { FromColor = Color.FromArgb(128, 128, 128), ToColor = Color.FromArgb(255, 255, 255) };
        }

        public ColorRamp ColorRamp { get; set; }

        public bool Invert { get; set; }
    }

    /// <summary>
    /// A raster grid layer, from a dfs2 file or a text raster. A new layer shows its symbol.
    /// </summary>
    public class MzChartRasterSymbologyData : FeatureFileLayerSymbologyData, IMzChartRasterSymbology
    {
        public MzChartRasterSymbologyData()
        {
            ShowSymbol = true;
        }

        public int ItemNo { get; set; }

        public string CoordinateSystem { get; set; }

        public int ZValueUnitEnum { get; set; }

        public bool ShowSymbol { get; set; }

        public CustomMzChartRasterType MzChartRasterType { get; set; }
    }
}
