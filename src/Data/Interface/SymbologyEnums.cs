/*
 * The enumerations of the symbology data. Where the editors use different names for one meaning,
 * the other names are aliases of one member, so a value set under one name is read under another.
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
        Basic = SingleSymbol,
        General = SingleSymbol,
        Nostatistics = SingleSymbol,

        [Description("Unique values")]
        UniqueValue = 1,
        DefaultOption = UniqueValue,

        [Description("Graduated color")]
        GraduatedColor = 2,
        Graduatedcolor = GraduatedColor,
        Graduated_Color = GraduatedColor,

        [Description("Graduated size")]
        Graduated_Size = 3,
        Graduated = Graduated_Size,
        Graduatedsize = Graduated_Size,

        /// <summary>
        /// A predefined symbol: the basic editors are locked.
        /// </summary>
        [Description("Predefined")]
        Predefined = 4,
        Default = Predefined,
        Custom = Predefined,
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
        BitmapImage = CustomSymbol,
        BitmapSymbol = CustomSymbol,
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

        Size = 1,
        RequiredField = Size,
        LineControl = Size,

        Color = 2,
        CheckRequired = Color,
        FillControl = Color,

        Both = 3,
        ShowSymbol = Both,
        DefaultSymbolControl = Both,
    }

    /// <summary>
    /// One bit per editor of the symbol editors.
    /// </summary>
    [Flags]
    public enum BasicSymbolControlFlags
    {
        FillColor = 1,
        /// <summary>
        /// A line's colour is its FillColor.
        /// </summary>
        LineColor = FillColor,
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
        Layertransparency = Transparency,
        /// <summary>
        /// The graduated size range.
        /// </summary>
        Size = 2048,
        PointSizeRange = Size,
        /// <summary>
        /// The graduated colour ramp.
        /// </summary>
        Color = 4096,
        Colorpicker = Color,
        ColorRange = Color,
        /// <summary>
        /// A polygon's outline editors.
        /// </summary>
        LineControls = LineThickness | OutlineStyle | OutlineColor,
        /// <summary>
        /// A polygon's fill editors.
        /// </summary>
        FillControls = FillColor | Color,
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
