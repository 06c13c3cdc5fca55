/*
 * Drives AddLayerForm through its modal windows with the Ui helpers. The tests check that each
 * supported layer type yields its own SymbologySetting type and that the raster panel follows the
 * chosen file. The strings that Ui.Answer returns are compared, in order, with the expected
 * messages and window texts. Test files are plain text written to one folder under the temp path,
 * and each run overwrites them.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface.Utility;
using LANNOLOR.MapSuite.UserControls.Symbology.MockupData;
using Xunit;

namespace LANNOLOR.MapSuite.UserControls.Symbology.Tests
{
    public class AddLayerTests
    {
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "symbology-add-layer-tests");

        /// <summary>
        /// Returns the full path. This method's name hides System.IO.File inside the class, which
        /// is why the call below is qualified.
        /// </summary>
        private static string File(string name, params string[] lines)
        {
            Directory.CreateDirectory(Folder);
            string file = Path.Combine(Folder, name);
            System.IO.File.WriteAllLines(file, lines);
            return file;
        }

        private static AddLayerForm Dialog()
        {
            var dialog = new AddLayerForm();
            dialog.SupportedLayerType(CustomerLayerCatogary.FeatureFile, CustomerLayerCatogary.MzChartRaster,
                CustomerLayerCatogary.Image, CustomerLayerCatogary.ThinkGeoRaster);
            return dialog;
        }

        /// <summary>
        /// Clicks the file button and answers the file dialog with the file and the filter index
        /// handed to Ui.ChooseFile.
        /// </summary>
        private static List<string> Browse(Form dialog, string file, int filterIndex = 1)
        {
            return Ui.Answer(() => Ui.Find<Button>(dialog, "buttonFileName").PerformClick(), Ui.ChooseFile(file, filterIndex));
        }

        [Theory]
        [InlineData(CustomerLayerCatogary.FeatureFile, "roads.shp", typeof(FeatureFileLayerSymbologyData))]
        [InlineData(CustomerLayerCatogary.Image, "photo.png", typeof(ImageLayerSymbologyData))]
        [InlineData(CustomerLayerCatogary.ThinkGeoRaster, "heights.tif", typeof(ThinkGeoRasterSymbologyData))]
        [InlineData(CustomerLayerCatogary.MzChartRaster, "depths.dfs2", typeof(MzChartRasterSymbologyData))]
        public void EachLayerTypeTakesATitleAndAFileAndOKWaitsForTheFile(CustomerLayerCatogary type, string name, System.Type data)
        {
            // Every type gets the same two lines, which make the dfs2 case a file with one item.
            string file = File(name, "DFS2", "Depth");
            AddLayerForm dialog = Dialog();
            var said = new List<string>();

            DialogResult result = DialogResult.None;
            said.AddRange(Ui.Answer(() => result = dialog.ShowDialog(), form =>
            {
                Ui.Find<ComboBox>(form, "cmbFileType").SelectedValue = type;
                // OK before any file is chosen shows a message, which is closed, and the dialog
                // must stay open.
                said.AddRange(Ui.Answer(() => Ui.Click("OK")(form), x => x.Close()));
                Assert.True(form.Visible);
                Ui.Find<TextBox>(form, "tbTitle").Text = "My layer";
                said.AddRange(Browse(form, file));
                // The final assert expects ramp index 8, set here for the ThinkGeo raster, to run
                // from blue to red.
                if (type == CustomerLayerCatogary.ThinkGeoRaster)
                    Ui.Find<ComboBox>(form, "colorRampComboBox").SelectedIndex = 8;
                Ui.Click("OK")(form);
            }));

            // The outer Answer's strings are added only after ShowDialog returns, so its text
            // comes after the two raised inside.
            Assert.Equal(new[] { "Please choose the layer's file.", "Open", "Add new layer" }, said);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(type, dialog.CatogaryType);
            Assert.IsType(data, dialog.SymbologySetting);
            // The cast works for all four types only because each data type confirmed by IsType is
            // a FeatureFileLayerSymbologyData.
            var layer = (FeatureFileLayerSymbologyData)dialog.SymbologySetting;
            Assert.Equal("My layer", layer.Title);
            Assert.Equal(file, layer.FileName);
            if (type == CustomerLayerCatogary.ThinkGeoRaster)
                Assert.Equal(new ColorRamp { FromColor = System.Drawing.Color.Blue, ToColor = System.Drawing.Color.Red }, ((ThinkGeoRasterSymbologyData)layer).ColorRamp);
        }

        [Fact]
        public void RasterPanelTakesItsItemsFromTheDfs2FileAndAUnitForATextRaster()
        {
            // Two dfs2 files, with three and five items, and a text grid whose first line is not
            // DFS2.
            string three = File("three.dfs2", "DFS2", "Depth", "Speed", "Direction");
            string five = File("five.dfs2", "DFS2", "A", "B", "C", "D", "E");
            string text = File("grid.asc", "ncols 2", "nrows 2");
            AddLayerForm dialog = Dialog();

            Ui.Answer(() => dialog.ShowDialog(), form =>
            {
                Ui.Find<ComboBox>(form, "cmbFileType").SelectedValue = CustomerLayerCatogary.MzChartRaster;
                var item = Ui.Find<NumericUpDown>(form, "numericItemNo");
                Browse(form, three);
                // The item number's Maximum follows the item count of the latest dfs2 file: 3,
                // then 5.
                Assert.Equal(3, item.Maximum);
                Browse(form, five);
                Assert.Equal(5, item.Maximum);
                // Item 4 is chosen here and is still asserted after the switch to a text raster,
                // so the setting survives the panel change.
                item.Value = 4;
                Assert.True(Ui.Find<Control>(form, "panelDfs2").Visible);

                // A text raster chosen as a dfs2 file is refused, and the dfs2 file stays; chosen
                // as a text raster, it switches the panel to the grid's coordinate system and unit.
                Assert.Equal(new[] { "Open", text + " is not a dfs2 file." }, Ui.Answer(() => Ui.Find<Button>(form, "buttonFileName").PerformClick(), Ui.ChooseFile(text), x => x.Close()));
                Assert.True(Ui.Find<Control>(form, "panelDfs2").Visible);
                Assert.Equal(five, ((MzChartRasterSymbologyData)dialog.SymbologySetting).FileName);
                // Filter index 2 picks the text-raster type, which swaps the dfs2 panel for the
                // grid panel.
                Browse(form, text, 2);
                Assert.True(Ui.Find<Control>(form, "panelEsri").Visible);
                Assert.False(Ui.Find<Control>(form, "panelDfs2").Visible);
                Assert.Equal(new[] { "Please choose the unit of the Z values." }, Ui.Answer(() => Ui.Click("OK")(form), x => x.Close()));

                var units = Ui.Find<ComboBox>(form, "cbZValueUnit");
                // The depth item's units are m, cm, mm and ft, so index 1 is the centimetre
                // asserted below.
                Assert.Equal(4, units.Items.Count);
                // The coordinate panel's first control lists LONG/LAT, UTM-31 and UTM-32 first, so
                // index 2 gives UTM-32.
                units.SelectedIndex = 1;
                ((ComboBox)Ui.Find<Control>(form, "panelCoordinate").Controls[0]).SelectedIndex = 2;
                Ui.Click("OK")(form);
            });

            var raster = (MzChartRasterSymbologyData)dialog.SymbologySetting;
            Assert.Equal(CustomMzChartRasterType.Esri, raster.MzChartRasterType);
            Assert.Equal(text, raster.FileName);
            Assert.Equal(4, raster.ItemNo);
            Assert.Equal((int)LANNOLOR.Generic.MikeZero.eumUnit.Centimeter, raster.ZValueUnitEnum);
            Assert.Equal("UTM-32", raster.CoordinateSystem);
            // ShowSymbol is never set in this test, so true is the value the dialog gives.
            Assert.True(raster.ShowSymbol);
        }
    }
}
