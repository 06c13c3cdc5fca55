/*
 * Exercises the point, line and polygon symbol editors through their named child controls. Each
 * test hosts an editor on a shown form, loads a layer object and sets controls as a user would. It
 * then checks the style object for the layer's current symbology mode, the raised property names,
 * and which controls are visible or enabled. The image combo box is also drawn into a bitmap to
 * check how it renders an item. Transparency input goes through form validation, whose message
 * boxes Ui closes and reports.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface.Utility;
using LANNOLOR.MapSuite.UserControls.Symbology.ImageCombobox;
using Xunit;

namespace LANNOLOR.MapSuite.UserControls.Symbology.Tests
{
    public class SymbolEditorTests
    {
        /// <summary>
        /// Hosts first, initialises second and only then assigns the data, as a host would, so the
        /// load runs on a control already sitting on a shown form. The editor comes back with its
        /// concrete type so tests can call its own members.
        /// </summary>
        private static T Open<T>(T editor, ISymbologyUIControlData data) where T : SymbologyUIControlBase
        {
            Ui.Host(editor);
            editor.InitialControl();
            editor.SymbologyProperty = data;
            return editor;
        }

        [Fact]
        public void PointEditorWritesEachEditIntoTheStyleOfTheLayersModeAndTheSizeRange()
        {
            // GraduatedSize is chosen so the edits must land in that mode's entry of PointStyles
            // and in GraduatedSizeRange, not in the single-symbol style checked at the end.
            var layer = new PointLayer { SymbologyType = SymbologyOption.GraduatedSize };
            var editor = Open(new PointSymbolPropControl(), layer);
            var changed = new List<string>();
            editor.SymbologyPropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            // Index 2 of the style list is expected to be a triangle; each of these five settings
            // should raise exactly one SymbologyPropertyChanged, in this order.
            Ui.Find<ComboBox>(editor, "cbPointStyle").SelectedIndex = 2;
            Ui.Find<ColorEdit>(editor, "colorEditFill").Color = Color.Yellow;
            Ui.Find<ColorEdit>(editor, "colorEditOutline").Color = Color.White;
            Ui.Find<NumericUpDown>(editor, "numericOutlineSize").Value = 2.5m;
            Ui.Find<NumericUpDown>(editor, "numericSizeTo").Value = 20;

            var style = (Point)layer.PointStyles[SymbologyOption.GraduatedSize];
            Assert.Equal(PointSymbolType.Triangle, style.PointStyle);
            Assert.Equal(Color.Yellow, style.FillColor);
            Assert.Equal(Color.White, style.OutlineColor);
            Assert.Equal(2.5f, style.OutlineThickness);
            Assert.Equal(20f, layer.GraduatedSizeRange.SizeTo);
            Assert.Equal(new[] { "PointStyle", "FillColor", "OutlineColor", "OutlineThickness", "SizeTo" }, changed);
            // The single-symbol style keeps its red fill, so an edit touches only the style of the
            // layer's current mode.
            Assert.Equal(Color.Red, ((Point)layer.PointStyles[SymbologyOption.SingleSymbol]).FillColor);
        }

        [Fact]
        public void LineEditorWritesItsEditsAndTheBitmapOfAnImageLine()
        {
            var layer = new PolylineLayer { SymbologyType = SymbologyOption.SingleSymbol };
            var style = (ImagePolyline)layer.PolylineStyles[SymbologyOption.SingleSymbol];
            style.SymbolStyle = SymbolStyle.CustomSymbol;
            // The stored name is another string instance than the item's key.
            style.Bitmap.BitmapName = new string("flag".ToCharArray());
            var editor = Open(new PolylineSymbolPropControl(), layer);

            var bitmaps = Ui.Find<ImagedComboBox>(editor, "cmbSymbolName");
            // The preselected item is found by comparing the key's text, not the string reference.
            Assert.Equal("flag", ((ComboBoxItem)bitmaps.SelectedItem).Key);
            // Item 0 carries the key "pin", which the editor writes back into the style's bitmap
            // name.
            bitmaps.SelectedIndex = 0;
            Ui.Find<ColorEdit>(editor, "colorEditSymbol").Color = Color.Orange;
            Ui.Find<NumericUpDown>(editor, "numericLinethickness").Value = 4;
            Ui.Find<ComboBox>(editor, "cbLineStyle").SelectedValue = LineDashStyle.Dot;
            Ui.Find<CheckBox>(editor, "checkBoxDrawArrow").Checked = true;
            // Arrow position index 1 corresponds to End, as checked below.
            Ui.Find<ComboBox>(editor, "cbArrowPostion").SelectedIndex = 1;

            Assert.Equal("pin", style.Bitmap.BitmapName);
            Assert.Equal(Color.Orange, style.FillColor);
            Assert.Equal(4f, style.LineThickness);
            Assert.Equal(LineDashStyle.Dot, style.LineStyle);
            Assert.True(style.DrawDirectionArrow);
            Assert.Equal(PositionOfArrow.End, style.PositionOfArrow);
            // Dash is not offered for lines.
            Assert.DoesNotContain(Ui.Find<ComboBox>(editor, "cbLineStyle").Items.Cast<KeyValuePair<System.Enum, string>>(), x => x.Key.Equals(LineDashStyle.Dash));
        }

        [Fact]
        public void PolygonEditorWritesItsEditsAndCustomColourLocksTheRamp()
        {
            var layer = new PolygonLayer { SymbologyType = SymbologyOption.GraduatedColor };
            var editor = Open(new PolygonSymbolPropControl(), layer);

            Ui.Find<ColorEdit>(editor, "colorEditOutline").Color = Color.Gray;
            Ui.Find<NumericUpDown>(editor, "numericLinethickness").Value = 3;
            Ui.Find<ComboBox>(editor, "cbOutlineStyle").SelectedValue = LineDashStyle.Dash;
            // Turning on custom colours sets UseCustomColor on the layer and disables the ramp
            // picker.
            Ui.Find<CheckBox>(editor, "cbCustomGraduatedColor").Checked = true;

            var style = (Polygon)layer.PolygonStyles[SymbologyOption.GraduatedColor];
            Assert.Equal(Color.Gray, style.OutlineColor);
            Assert.Equal(3f, style.LineThickness);
            Assert.Equal(LineDashStyle.Dash, style.OutlineStyle);
            Assert.True(layer.UseCustomColor);
            Assert.False(Ui.Find<Control>(editor, "colorPicker").Enabled);
        }

        [Fact]
        public void StoredRampIsSelectedAndChoiceAndInvertReachTheData()
        {
            var layer = new PolylineLayer { SymbologyType = SymbologyOption.GraduatedColor };
            // A ramp given only by its colours must still be matched to the list entry holding the
            // same colours, here entry 3.
            layer.GraduatedColorRamp.ColorRamp = new ColorRamp { FromColor = Color.FromArgb(245, 0, 245), ToColor = Color.FromArgb(0, 245, 245) };
            var editor = Open(new PolylineSymbolPropControl(), layer);
            var ramps = Ui.Find<ColorRampComboBox>(editor, "colorRampComboBox");
            Assert.Equal(3, ramps.SelectedIndex);

            // Entry 8 runs from blue to red. The assertion builds a new ColorRamp, so it holds
            // only if ColorRamp equality goes by its colours; the invert flag is stored apart from
            // the ramp.
            ramps.SelectedIndex = 8;
            Ui.Find<CheckBox>(editor, "checkBoxInvert").Checked = true;

            Assert.Equal(new ColorRamp { FromColor = Color.Blue, ToColor = Color.Red }, layer.GraduatedColorRamp.ColorRamp);
            Assert.True(layer.GraduatedColorRamp.Invert);
        }

        [Fact]
        public void ImagedComboBoxDrawsEachItemsImageBesideItsText()
        {
            var combo = Ui.Host(new ImagedComboBox());
            var red = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(red))
                g.Clear(Color.Red);
            combo.Items.Add(new ComboBoxItem("a", "Alpha", red));
            combo.Items.Add(new ComboBoxItem("b", "Beta", null));
            // Items here is the combo box's own item list; IndexOf must find an item at its
            // position.
            Assert.Equal(1, combo.Items.IndexOf(combo.Items[1]));

            var drawn = new Bitmap(100, 20);
            using (Graphics g = Graphics.FromImage(drawn))
            {
                // Drawing item 0 into a 100 by 20 rectangle should place its 16 by 16 image so
                // that point (8, 10) falls inside the red image.
                Ui.Raise(combo, "OnDrawItem", new DrawItemEventArgs(g, combo.Font, new Rectangle(0, 0, 100, 20), 0, DrawItemState.None));
            }
            Assert.Equal(Color.Red.ToArgb(), drawn.GetPixel(8, 10).ToArgb());

            combo.Clear();
            // Both counts are non-negative, so the sum is zero only if Clear empties the combo
            // box's own list and the base ComboBox list seen through the cast.
            Assert.Equal(0, combo.Items.Count + ((ComboBox)combo).Items.Count);
        }

        [Theory]
        [InlineData(SymbologyOption.SingleSymbol, false, false)]
        [InlineData(SymbologyOption.GraduatedColor, true, false)]
        [InlineData(SymbologyOption.GraduatedSize, false, true)]
        public void EachGraduatedModeShowsItsRampOrRangeInPlaceOfTheSingleEditor(SymbologyOption mode, bool ramp, bool range)
        {
            // Both the point and the line editor are checked for each mode. The rows say which of
            // the ramp picker and the size range replace the single colour and size panels.
            foreach (SymbologyUIControlBase editor in new SymbologyUIControlBase[]
            {
                Open(new PointSymbolPropControl(), new PointLayer { SymbologyType = mode }),
                Open(new PolylineSymbolPropControl(), new PolylineLayer { SymbologyType = mode }),
            })
            {
                Assert.Equal(ramp, Ui.Find<Control>(editor, "colorPicker").Visible);
                Assert.Equal(!ramp, Ui.Find<Control>(editor, "panelColor").Visible);
                Assert.Equal(range, Ui.Find<Control>(editor, "symbolSizeControl").Visible);
                Assert.Equal(!range, Ui.Find<Control>(editor, "panelSize").Visible);
                // Only graduated colour offers custom colours instead of the ramp.
                Assert.Equal(ramp, Ui.Find<Control>(editor, "cbCustomGraduatedColor").Visible);
            }
        }

        [Fact]
        public void LocksHoldWhenThePanelIsEnabledAgainAndPredefinedLocksAll()
        {
            var point = Open(new PointSymbolPropControl(), new PointLayer());
            // The locks are set, then the panel is disabled, enabled again and given new data. The
            // locked size and transparency must stay disabled while the unlocked outline size is
            // enabled again.
            point.EnableBasicSymbolControl(BasicSymbolControlFlags.PointSize | BasicSymbolControlFlags.Transparency, false);
            point.EnableControl(false);
            point.EnableControl(true);
            point.SymbologyProperty = new PointLayer();
            Assert.False(Ui.Find<Control>(point, "numericPointSize").Enabled);
            Assert.False(Ui.Find<Control>(point, "textBoxTransparency").Enabled);
            Assert.True(Ui.Find<Control>(point, "numericOutlineSize").Enabled);

            var polygon = Open(new PolygonSymbolPropControl(), new PolygonLayer());
            // LineControls covers the outline style and colour but not the fill colour.
            polygon.EnableBasicSymbolControl(BasicSymbolControlFlags.LineControls, false);
            polygon.EnableControl(true);
            Assert.False(Ui.Find<Control>(polygon, "cbOutlineStyle").Enabled);
            Assert.False(Ui.Find<Control>(polygon, "colorEditOutline").Enabled);
            Assert.True(Ui.Find<Control>(polygon, "colorEditFill").Enabled);

            // In Predefined mode the symbol colour and arrow position stay disabled even after
            // EnableControl(true).
            var line = Open(new PolylineSymbolPropControl(), new PolylineLayer { SymbologyType = SymbologyOption.Predefined });
            line.EnableControl(true);
            Assert.False(Ui.Find<Control>(line, "colorEditSymbol").Enabled);
            Assert.False(Ui.Find<Control>(line, "cbArrowPostion").Enabled);

            // The ramp of a hidden symbol is locked with it.
            var hidden = new SymbologyUIControlBase[]
            {
                Open(new PointSymbolPropControl(), new PointLayer { SymbologyType = SymbologyOption.GraduatedColor, ShowSymbol = false }),
                Open(new PolylineSymbolPropControl(), new PolylineLayer { SymbologyType = SymbologyOption.GraduatedColor, ShowSymbol = false }),
                Open(new PolygonSymbolPropControl(), new PolygonLayer { SymbologyType = SymbologyOption.GraduatedColor, ShowSymbol = false }),
            };
            Assert.All(hidden, x => Assert.False(Ui.Find<Control>(x, "colorPicker").Enabled));
        }

        [Fact]
        public void TransparencyOutsideZeroToHundredOrNotANumberIsRefused()
        {
            var layer = new PointLayer();
            var point = Open(new PointSymbolPropControl(), layer);
            var box = Ui.Find<TextBox>(point, "textBoxTransparency");
            // The point and polygon editors word their refusals differently; each refusal shows
            // one message box, which Ui closes and reports.
            Assert.Equal(new[] { "Input value must between 0 and 100." }, Ui.Validate(box, "150"));
            Assert.Equal(new[] { "Input value is invalid." }, Ui.Validate(box, "half"));
            Assert.Empty(Ui.Validate(box, "40"));
            // An accepted value reaches both the style's Transparency and the track bar.
            Assert.Equal(40, layer.PointStyles[SymbologyOption.SingleSymbol].Transparency);
            Assert.Equal(40, Ui.Find<TrackBar>(point, "trackBar").Value);

            var polygonLayer = new PolygonLayer();
            var polygon = Open(new PolygonSymbolPropControl(), polygonLayer);
            box = Ui.Find<TextBox>(polygon, "textBoxTransparency");
            Assert.Empty(Ui.Validate(box, "60"));
            Assert.Equal(new[] { "Transparency should be 0-100." }, Ui.Validate(box, "150"));
            // After a refused value the polygon box shows the last accepted value again.
            Assert.Equal("60", box.Text);
            Assert.Equal(new[] { "Please input integer value." }, Ui.Validate(box, "half"));
            Assert.Equal(60, polygonLayer.PolygonStyles[SymbologyOption.SingleSymbol].Transparency);
            Assert.Equal(60, Ui.Find<TrackBar>(polygon, "trackBar").Value);
        }
    }
}
