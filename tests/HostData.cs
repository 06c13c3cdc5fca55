/*
 * Plain data classes implement the symbology data interfaces, so the editor controls can be tested
 * against host-style objects. Each class stores what it is given and starts with a fixed default.
 * Layer fills its two field-lookup delegates in its constructor, and both read the static Fields
 * table. Point and polyline layers keep one style object per symbology mode. The polygon layer has
 * no entry for GraduatedSize.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using LANNOLOR.Generic.MikeZero.MzChart;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface.Utility;

namespace LANNOLOR.MapSuite.UserControls.Symbology.Tests
{
    // The host's side of the data contracts: plain classes, as a map program would write them.

    public abstract class HostData : ISymbologyUIControlData
    {
        /// <summary>
        /// Always succeeds with an empty message, so no data object here ever stops an editor from
        /// accepting a value.
        /// </summary>
        public bool Validation(out string msg)
        {
            msg = string.Empty;
            return true;
        }
    }

    public class Point : HostData, ISymbologyPointFeatureStyle
    {
        public FeatureType FeatureType { get; set; } = FeatureType.Point;
        public Color FillColor { get; set; } = Color.Red;
        public int Transparency { get; set; }
        public PointSymbolType PointStyle { get; set; }
        public Color OutlineColor { get; set; } = Color.Black;
        public float PointSize { get; set; } = 8;
        public float OutlineThickness { get; set; } = 1;
        /// <summary>
        /// Each Point builds its own PointBitmap, so a bitmap name chosen for one style does not
        /// show up in another.
        /// </summary>
        public ISymbologyPointBitmap Bitmap { get; set; } = new PointBitmap();
        public SymbolStyle SymbolStyle { get; set; }
    }

    public class Polyline : HostData, ISymbologyPolylineFeatureStyle
    {
        public FeatureType FeatureType { get; set; } = FeatureType.Polyline;
        public Color FillColor { get; set; } = Color.Blue;
        public int Transparency { get; set; }
        public float LineThickness { get; set; } = 2;
        public LineDashStyle LineStyle { get; set; }
        public bool DrawDirectionArrow { get; set; }
        public PositionOfArrow PositionOfArrow { get; set; }
        /// <summary>
        /// Left null unless a caller sets it.
        /// </summary>
        public List<PositionOfArrow> GetPostionArrowSources { get; set; }
    }

    /// <summary>
    /// Adds a symbol style and a bitmap to the polyline settings. PolylineLayer uses this type for
    /// every mode.
    /// </summary>
    public class ImagePolyline : Polyline, ISymbologyImagePolylineFeatureStyle
    {
        public SymbolStyle SymbolStyle { get; set; }
        public ISymbologyPointBitmap Bitmap { get; set; } = new PointBitmap();
    }

    public class Polygon : HostData, ISymbologyPolygonFeatureStyle
    {
        public FeatureType FeatureType { get; set; } = FeatureType.Polygon;
        public Color FillColor { get; set; } = Color.Green;
        public int Transparency { get; set; }
        public Color OutlineColor { get; set; } = Color.Black;
        public float LineThickness { get; set; } = 1;
        public LineDashStyle OutlineStyle { get; set; }
    }

    public class PointBitmap : ISymbologyPointBitmap
    {
        /// <summary>
        /// Keys are the stored bitmap names and values are the text shown for them; "pin" is shown
        /// as "Pin".
        /// </summary>
        public Dictionary<string, string> ResourceBitmapNames { get; set; } = new Dictionary<string, string> { { "pin", "Pin" }, { "flag", "Flag" } };
        /// <summary>
        /// Ignores the key and returns a new blank 16 by 16 bitmap on each call, so any name can be
        /// drawn.
        /// </summary>
        public Func<string, Image> GetResourceBitmap { get; set; } = key => new Bitmap(16, 16);
        public string BitmapName { get; set; }
    }

    public class Ramp : HostData, ISymbologyGraduatedColorSpecific
    {
        /// <summary>
        /// The ramp runs from pure blue (0, 0, 255) to pure red (255, 0, 0) and is not inverted
        /// unless Invert is set.
        /// </summary>
        public ColorRamp ColorRamp { get; set; } = new ColorRamp { FromColor = Color.FromArgb(0, 0, 255), ToColor = Color.FromArgb(255, 0, 0) };
        public bool Invert { get; set; }
    }

    public class SizeRange : HostData, ISymbologyGraduatedSizeSpecific
    {
        /// <summary>
        /// Sizes run from 2 up to 10 by default.
        /// </summary>
        public float SizeFrom { get; set; } = 2;
        public float SizeTo { get; set; } = 10;
    }

    public class CategorySetting : ISymbologyCategorySetting
    {
        public SymbologyOption SymbolType { get; set; }
        public ISymbologyFeatureStyle SymbolFeature { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
        public bool IsOthersStyle { get; set; }
    }

    /// <summary>
    /// A layer's settings: its mode, a style per mode, the graduated ramp and range, and its
    /// classification.
    /// </summary>
    public abstract class Layer : HostData, ISymbologyBasicOptionScope, ISymbologyCategorySettings
    {
        /// <summary>
        /// The layer's fields, by key: a population, an area in 64-bit whole numbers and a kind of
        /// place, whose keys differ from their descriptions.
        /// </summary>
        public static readonly Dictionary<string, FieldValueType> Fields = new Dictionary<string, FieldValueType>
        {
            { "POP", new FieldValueType { FieldType = typeof(int), FieldValuesDescriptions = new Dictionary<string, string> { { "100", "100" }, { "900", "900" }, { "250", "250" } } } },
            { "AREA", new FieldValueType { FieldType = typeof(long), FieldValuesDescriptions = new Dictionary<string, string> { { "3000000000", "3000000000" }, { "7000000000", "7000000000" } } } },
            { "KIND", new FieldValueType { FieldType = typeof(string), IsEnumEnable = true, FieldValuesDescriptions = new Dictionary<string, string> { { "c", "City" }, { "t", "Town" }, { "v", "Village" } } } },
        };

        protected Layer()
        {
            // Indexes Fields directly, so a key that is not in the table throws
            // KeyNotFoundException instead of returning null.
            GetFieldValueTypeFromName = key => Fields[key];
            // Ignores the mode and builds a new dictionary on each call. Its keys match the Fields
            // keys, and its values are the descriptions that the editors display.
            GetAllFieldsForClassify = mode => new Dictionary<string, string> { { "POP", "Population" }, { "AREA", "Area" }, { "KIND", "Kind of place" } };
        }

        public SymbologyOption SymbologyType { get; set; }
        public bool ShowSymbol { get; set; } = true;
        public ISymbologyGraduatedColorSpecific GraduatedColorRamp { get; } = new Ramp();
        public ISymbologyGraduatedSizeSpecific GraduatedSizeRange { get; } = new SizeRange();
        /// <summary>
        /// Returns the same object as GraduatedSizeRange, so changing the thickness range also
        /// changes the size range, and the reverse.
        /// </summary>
        public ISymbologyGraduatedSizeSpecific GraduatedThicknessRange { get { return GraduatedSizeRange; } }
        public string SymbolField { get; set; }
        /// <summary>
        /// The property cannot be reassigned, but the list can be changed; classification editors
        /// add and remove settings in place.
        /// </summary>
        public List<ISymbologyCategorySetting> SpecifiedSymbols { get; } = new List<ISymbologyCategorySetting>();
        public bool UseCustomColor { get; set; }
        public Func<string, FieldValueType> GetFieldValueTypeFromName { get; set; }
        public Func<SymbologyOption, Dictionary<string, string>> GetAllFieldsForClassify { get; set; }

        public ISymbologyCategorySetting NewCategorySetting()
        {
            // Returns a blank setting whose SymbolFeature is null. It is not added to
            // SpecifiedSymbols; the caller does that.
            return new CategorySetting();
        }
    }

    public class PointLayer : Layer, ISymbologyPointDefaultSetting
    {
        /// <summary>
        /// Each mode gets a separate Point instance, so editing one mode's style leaves the others
        /// unchanged.
        /// </summary>
        public Dictionary<SymbologyOption, ISymbologyPointFeatureStyle> PointStyles { get; } = new Dictionary<SymbologyOption, ISymbologyPointFeatureStyle>
        {
            { SymbologyOption.SingleSymbol, new Point() },
            { SymbologyOption.UniqueValue, new Point() },
            { SymbologyOption.GraduatedColor, new Point() },
            { SymbologyOption.GraduatedSize, new Point() },
            { SymbologyOption.Predefined, new Point() },
        };
    }

    public class PolylineLayer : Layer, ISymbologyPolylineDefaultSetting
    {
        public Dictionary<SymbologyOption, ISymbologyPolylineFeatureStyle> PolylineStyles { get; } = new Dictionary<SymbologyOption, ISymbologyPolylineFeatureStyle>
        {
            { SymbologyOption.SingleSymbol, new ImagePolyline() },
            { SymbologyOption.UniqueValue, new ImagePolyline() },
            { SymbologyOption.GraduatedColor, new ImagePolyline() },
            { SymbologyOption.GraduatedSize, new ImagePolyline() },
            { SymbologyOption.Predefined, new ImagePolyline() },
        };
    }

    public class PolygonLayer : Layer, ISymbologyPolygonDefaultSetting
    {
        /// <summary>
        /// There is no GraduatedSize key, so reading that mode with the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public Dictionary<SymbologyOption, ISymbologyPolygonFeatureStyle> PolygonStyles { get; } = new Dictionary<SymbologyOption, ISymbologyPolygonFeatureStyle>
        {
            { SymbologyOption.SingleSymbol, new Polygon() },
            { SymbologyOption.UniqueValue, new Polygon() },
            { SymbologyOption.GraduatedColor, new Polygon() },
            { SymbologyOption.Predefined, new Polygon() },
        };
    }

    public class LabelSetting : HostData, ISymbologyLabel
    {
        /// <summary>
        /// "POP" appears in AllLabelFieldsDescription as "Population", which is the text the label
        /// test expects when the editor opens.
        /// </summary>
        public string LabelField { get; set; } = "POP";
        public Color FontColor { get; set; } = Color.Black;
        public int FontSize { get; set; } = 10;
        public bool LabelVisible { get; set; } = true;
        /// <summary>
        /// The label test selects index 0 and expects the key "NAME", so this order matters. "AREA"
        /// is missing on purpose, to test a stored field that is not listed.
        /// </summary>
        public Dictionary<string, string> AllLabelFieldsDescription { get; } = new Dictionary<string, string> { { "NAME", "Place name" }, { "POP", "Population" } };
    }

    public class PaletteSetting : HostData, ISymbologyPalette
    {
        public bool ShowSymbol { get; set; } = true;
        public ColorPaletteOption ColorPaletteOption { get; set; }
        public int Transparency { get; set; }
        /// <summary>
        /// Each setting starts with its own empty palette; the palette tests replace it with a
        /// loaded one.
        /// </summary>
        public MzPalette Palette { get; set; } = new MzPalette();
    }
}
