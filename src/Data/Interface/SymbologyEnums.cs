/*
 * The enumerations of the symbology data, one name for each value.
 */
using System;
using System.ComponentModel;

namespace LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface
{
    /// <summary>
    /// How a layer is symbolized.
    /// </summary>
    public enum SymbologyOption
    {
        [Description("Single symbol")]
        SingleSymbol = 0,

        [Description("Unique values")]
        UniqueValue = 1,

        [Description("Graduated color")]
        GraduatedColor = 2,

        [Description("Graduated size")]
        GraduatedSize = 3,

        /// <summary>
        /// A predefined symbol: the basic editors are locked.
        /// </summary>
        [Description("Predefined")]
        Predefined = 4,
    }

    public enum SymbolStyle
    {
        [Description("Normal")]
        Normal = 0,

        /// <summary>
        /// Drawn with a bitmap.
        /// </summary>
        [Description("Custom symbol")]
        CustomSymbol = 1,
    }

    public enum FeatureType
    {
        Point,
        Polyline,
        Polygon,
    }

    public enum PointSymbolType
    {
        Circle,
        Square,
        Triangle,
        Cross,
    }

    /// <summary>
    /// The first values equal those of System.Drawing.Drawing2D.DashStyle.
    /// </summary>
    public enum LineDashStyle
    {
        Solid = 0,
        Dash = 1,
        Dot = 2,
        [Description("Dash dot")]
        DashDot = 3,
        [Description("No line")]
        NoLine = 5,
    }

    public enum PositionOfArrow
    {
        Start,
        End,
    }

    /// <summary>
    /// In the order of the palette control's display combo.
    /// </summary>
    public enum ColorPaletteOption
    {
        NoneDiscrete = 0,
        Discrete = 1,
    }

    public enum CustomMzChartRasterType
    {
        Dfs2,
        Esri,
    }

    /// <summary>
    /// The layer types of the add-layer dialog.
    /// </summary>
    public enum CustomerLayerCatogary
    {
        [Description("Feature file")]
        FeatureFile,
        [Description("Raster grid (dfs2, ASCII)")]
        MzChartRaster,
        [Description("Image")]
        Image,
        [Description("Raster with colour ramp")]
        ThinkGeoRaster,
    }

    /// <summary>
    /// Which editors of a symbol editor are locked.
    /// </summary>
    public enum DisableControlElement
    {
        /// <summary>
        /// Locks nothing.
        /// </summary>
        Enabled_No_DisableControl = 0,

        /// <summary>
        /// The size or thickness editors; a polygon's outline editors.
        /// </summary>
        Size = 1,
        /// <summary>
        /// The colour editors; a polygon's fill editors.
        /// </summary>
        Color = 2,
        Both = 3,
    }

    /// <summary>
    /// One bit per editor of the symbol editors.
    /// </summary>
    [Flags]
    public enum BasicSymbolControlFlags
    {
        /// <summary>
        /// The fill colour; a line's colour.
        /// </summary>
        FillColor = 1,
        OutlineColor = 2,
        PointSize = 4,
        OutlineThickness = 8,
        LineThickness = 16,
        PointStyle = 32,
        LineStyle = 64,
        OutlineStyle = 128,
        ArrowDirection = 256,
        ArrowPosition = 512,
        Transparency = 1024,
        /// <summary>
        /// The graduated size range.
        /// </summary>
        SizeRange = 2048,
        /// <summary>
        /// The graduated colour ramp.
        /// </summary>
        ColorRange = 4096,
        /// <summary>
        /// A polygon's outline editors.
        /// </summary>
        LineControls = LineThickness | OutlineStyle | OutlineColor,
        /// <summary>
        /// A polygon's fill editors.
        /// </summary>
        FillControls = FillColor | ColorRange,
    }

    [Flags]
    public enum BasicLabelControlFlags
    {
        LABELFIELD = 1,
        FONTSIZE = 2,
        FONTCOLOR = 4,
    }

    /// <summary>
    /// Editors of the classification editor.
    /// </summary>
    [Flags]
    public enum AdvanceSymbolControlFlags
    {
        AdvSymbolInFieldCombobox = 1,
        AdvSymbolInButtonAdd = 2,
        AdvSymbolInButtonAddAll = 4,
        AdvSymbolInButtonDelete = 8,
        AdvSymbolInButtonDeleteAll = 16,
        AdvSymbolInButtonSetAll = 32,
        AdvSymbolInSymbolClassifyResult = 64,
        AdvSymbolInLabelClassifyResult = 128,
        AdvSymbolInDescriptionClassifyResult = 256,
    }
}
