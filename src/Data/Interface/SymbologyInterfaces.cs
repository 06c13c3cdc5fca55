/*
 * The data contracts of the symbology controls. The host implements them and hands its objects in
 * through SymbologyProperty; the controls write each edit straight into the object they were given.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using LANNOLOR.Generic.MikeZero.MzChart;

namespace LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface
{
    /// <summary>
    /// Data edited by a symbology control.
    /// </summary>
    public interface ISymbologyUIControlData
    {
        /// <summary>
        /// Checks the data before it is used, with the reason in msg when it fails.
        /// </summary>
        bool Validation(out string msg);
    }

    #region Feature styles

    /// <summary>
    /// What every feature style has.
    /// </summary>
    public interface ISymbologyFeatureStyle : ISymbologyUIControlData
    {
        FeatureType FeatureType { get; set; }
        Color FillColor { get; set; }
        /// <summary>
        /// Percent, 0 (opaque) to 100.
        /// </summary>
        int Transparency { get; set; }
    }

    public interface ISymbologyPointFeatureStyle : ISymbologyFeatureStyle
    {
        PointSymbolType PointStyle { get; set; }
        Color OutlineColor { get; set; }
        float PointSize { get; set; }
        float OutlineThickness { get; set; }
        ISymbologyPointBitmap Bitmap { get; set; }
        SymbolStyle SymbolStyle { get; set; }
    }

    public interface ISymbologyPolylineFeatureStyle : ISymbologyFeatureStyle
    {
        float LineThickness { get; set; }
        LineDashStyle LineStyle { get; set; }
        bool DrawDirectionArrow { get; set; }
        PositionOfArrow PositionOfArrow { get; set; }
        /// <summary>
        /// Arrow positions offered to the user; null offers Start and End.
        /// </summary>
        List<PositionOfArrow> GetPostionArrowSources { get; set; }
    }

    /// <summary>
    /// A polyline that can be drawn with a bitmap instead of a plain line.
    /// </summary>
    public interface ISymbologyImagePolylineFeatureStyle : ISymbologyPolylineFeatureStyle
    {
        SymbolStyle SymbolStyle { get; set; }
        ISymbologyPointBitmap Bitmap { get; set; }
    }

    public interface ISymbologyPolygonFeatureStyle : ISymbologyFeatureStyle
    {
        Color OutlineColor { get; set; }
        float LineThickness { get; set; }
        LineDashStyle OutlineStyle { get; set; }
    }

    /// <summary>
    /// The bitmaps a symbol can choose from, and the one chosen.
    /// </summary>
    public interface ISymbologyPointBitmap
    {
        /// <summary>
        /// Bitmap key to the name shown to the user.
        /// </summary>
        Dictionary<string, string> ResourceBitmapNames { get; set; }
        /// <summary>
        /// Loads the bitmap of a key; may be null.
        /// </summary>
        Func<string, Image> GetResourceBitmap { get; set; }
        string BitmapName { get; set; }
    }

    #endregion

    #region Layer settings

    public interface ISymbologyBasicOptionScope : ISymbologyUIControlData
    {
        SymbologyOption SymbologyType { get; set; }
        bool ShowSymbol { get; set; }
    }

    public interface ISymbologyPointDefaultSetting : ISymbologyUIControlData
    {
        Dictionary<SymbologyOption, ISymbologyPointFeatureStyle> PointStyles { get; }
        ISymbologyGraduatedColorSpecific GraduatedColorRamp { get; }
        ISymbologyGraduatedSizeSpecific GraduatedSizeRange { get; }
    }

    public interface ISymbologyPolylineDefaultSetting : ISymbologyUIControlData
    {
        Dictionary<SymbologyOption, ISymbologyPolylineFeatureStyle> PolylineStyles { get; }
        ISymbologyGraduatedColorSpecific GraduatedColorRamp { get; }
        ISymbologyGraduatedSizeSpecific GraduatedThicknessRange { get; }
    }

    public interface ISymbologyPolygonDefaultSetting : ISymbologyUIControlData
    {
        Dictionary<SymbologyOption, ISymbologyPolygonFeatureStyle> PolygonStyles { get; }
        ISymbologyGraduatedColorSpecific GraduatedColorRamp { get; }
    }

    public interface ISymbologyGraduatedColorSpecific : ISymbologyUIControlData
    {
        Utility.ColorRamp ColorRamp { get; set; }
        bool Invert { get; set; }
    }

    public interface ISymbologyGraduatedSizeSpecific : ISymbologyUIControlData
    {
        float SizeFrom { get; set; }
        float SizeTo { get; set; }
    }

    #endregion

    #region Classification

    public interface ISymbologyCategorySettings : ISymbologyUIControlData
    {
        /// <summary>
        /// Key of the field classified by.
        /// </summary>
        string SymbolField { get; set; }
        List<ISymbologyCategorySetting> SpecifiedSymbols { get; }
        bool UseCustomColor { get; set; }
        /// <summary>
        /// Set by the host: the type and values of a field, by its key.
        /// </summary>
        Func<string, FieldValueType> GetFieldValueTypeFromName { get; set; }
        /// <summary>
        /// Set by the host: field key to description, of the fields that can be classified in a
        /// symbology type.
        /// </summary>
        Func<SymbologyOption, Dictionary<string, string>> GetAllFieldsForClassify { get; set; }
        ISymbologyCategorySetting NewCategorySetting();
    }

    /// <summary>
    /// One class of a classification: its value or break and the style it is drawn with.
    /// </summary>
    public interface ISymbologyCategorySetting
    {
        SymbologyOption SymbolType { get; set; }
        ISymbologyFeatureStyle SymbolFeature { get; set; }
        string Value { get; set; }
        string Description { get; set; }
        bool IsOthersStyle { get; set; }
    }

    #endregion

    #region Other layers

    public interface ISymbologyLabel : ISymbologyUIControlData
    {
        /// <summary>
        /// Key of the labelled field.
        /// </summary>
        string LabelField { get; set; }
        Color FontColor { get; set; }
        int FontSize { get; set; }
        bool LabelVisible { get; set; }
        /// <summary>
        /// Field key to description.
        /// </summary>
        Dictionary<string, string> AllLabelFieldsDescription { get; }
    }

    public interface ISymbologyPalette : ISymbologyUIControlData
    {
        bool ShowSymbol { get; set; }
        ColorPaletteOption ColorPaletteOption { get; set; }
        int Transparency { get; set; }
        MzPalette Palette { get; set; }
    }

    public interface IMzChartRasterSymbology : ISymbologyUIControlData
    {
        string Title { get; set; }
        string FileName { get; set; }
        int ItemNo { get; set; }
        string CoordinateSystem { get; set; }
        /// <summary>
        /// The eumUnit of the Z values, as an int.
        /// </summary>
        int ZValueUnitEnum { get; set; }
        bool ShowSymbol { get; set; }
        CustomMzChartRasterType MzChartRasterType { get; set; }
    }

    #endregion

    #region Controls

    /// <summary>
    /// A symbol editor.
    /// </summary>
    public interface ISymbolUIControl
    {
        void EnableBasicSymbolControl(BasicSymbolControlFlags flags, bool bEnable);
        void UpdateUI();
        void EnableControl(bool bEnable);
    }

    /// <summary>
    /// A label editor.
    /// </summary>
    public interface ILabelUIControl
    {
        void EnableBasicLabelControl(BasicLabelControlFlags flags, bool bEnable);
        void EnableVisibility(bool bEnable);
    }

    #endregion
}
