/*
 * These tests cover the palette control and the terrain (DEM) control. Each test writes a
 * six-entry .pal file to a temp folder, loads it into an MzPalette and binds it to a control. The
 * tests then use the visibility box, display combo, transparency box and palette menu, answering
 * the menu's dialogs with callbacks. They assert what reaches the data object, the order of change
 * events, which rows the grid lists in each display mode, and how each control refuses a bad
 * transparency.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LANNOLOR.Generic.MikeZero.MzChart;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;
using Xunit;

namespace LANNOLOR.MapSuite.UserControls.Symbology.Tests
{
    public class PaletteTests
    {
        /// <summary>
        /// Every test uses the same temp folder. SixEntries rewrites six.pal on each call, so every
        /// test loads the same contents.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "symbology-palette-tests");

        /// <summary>
        /// A .pal file of six entries, 0 to 50, blue through green to red.
        /// </summary>
        private static string SixEntries()
        {
            Directory.CreateDirectory(Folder);
            string file = Path.Combine(Folder, "six.pal");
            // Each line holds a value followed by red, green and blue.
            File.WriteAllLines(file, new[] { "0 0 0 255", "10 0 128 255", "20 0 255 0", "30 255 255 0", "40 255 128 0", "50 255 0 0" });
            return file;
        }

        private static MzPalette Palette(string file)
        {
            var palette = new MzPalette();
            palette.Load(file);
            return palette;
        }

        /// <summary>
        /// Whether the value cell of the grid's first row is drawn with text in it: dark pixels.
        /// </summary>
        private static bool ShowsText(DataGridView grid)
        {
            var shot = new Bitmap(grid.Width, grid.Height);
            grid.DrawToBitmap(shot, new Rectangle(0, 0, grid.Width, grid.Height));
            // The cell in column 1 (the value column) of the first row.
            Rectangle cell = grid.GetCellDisplayRectangle(1, 0, false);
            // Skips a one-pixel border so grid lines are not counted. Any pixel with brightness
            // below 0.3 counts as text.
            return Enumerable.Range(cell.Left + 1, cell.Width - 2).Any(x => Enumerable.Range(cell.Top + 1, cell.Height - 2).Any(y => shot.GetPixel(x, y).GetBrightness() < 0.3));
        }

        private static string[] Rows(Control control)
        {
            var grid = Ui.Find<DataGridView>(control, "dataGVColorPalette");
            // The value column's formatted text for each row, top to bottom.
            return grid.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[1].FormattedValue.ToString()).ToArray();
        }

        /// <summary>
        /// Clicks an item of the control's palette menu.
        /// </summary>
        private static List<string> Menu(Control control, int item, params Action<Form>[] answers)
        {
            Ui.Find<Button>(control, "bnPalette").PerformClick();
            // The menu is a private field, so it is read by reflection and its click is raised
            // directly. The tests use item 0 as New, 1 as Edit, 2 as Open and 3 as Save.
            var menu = (ContextMenuStrip)control.GetType().GetField("muPalette", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
            return Ui.Answer(() => Ui.Raise(menu, "OnItemClicked", new ToolStripItemClickedEventArgs(menu.Items[item])), answers);
        }

        [Fact]
        public void PaletteControlEditsVisibilityDisplayTransparencyAndItsPaletteMenu()
        {
            var data = new PaletteSetting { Palette = Palette(SixEntries()) };
            var control = new SymbologyPaletteControl();
            control.InitialControl();
            control.SymbologyProperty = data;
            Ui.Host(control);
            var changes = new List<string>();
            control.SymbologyPropertyChanged += (sender, e) => changes.Add(e.PropertyName);

            // Unchecking writes ShowSymbol and disables the palette button. It is checked again
            // before the menu is used.
            Ui.Find<CheckBox>(control, "checkBoxVisble").Checked = false;
            Assert.False(data.ShowSymbol);
            Assert.False(Ui.Find<Control>(control, "bnPalette").Enabled);
            Ui.Find<CheckBox>(control, "checkBoxVisble").Checked = true;

            // Index 1 is Discrete.
            Ui.Find<ComboBox>(control, "comboPaletteShowOption").SelectedIndex = 1;
            Assert.Equal(ColorPaletteOption.Discrete, data.ColorPaletteOption);
            // An empty result means the value was accepted.
            Assert.Empty(Ui.Validate(Ui.Find<TextBox>(control, "textBoxTrans"), "30"));
            Assert.Equal(30, data.Transparency);

            // Edit: the wizard shows the palette; its OK replaces it.
            var said = Menu(control, 1, dialog =>
            {
                var entries = Ui.Find<DataGridView>(dialog, "gridEntries");
                // The wizard shows seven rows for the six entries.
                Assert.Equal(7, entries.Rows.Count);
                // Sets the first entry to white; after OK, the first colour in the data's palette
                // is white.
                entries[1, 0].Value = "#FFFFFF";
                Ui.Click("OK")(dialog);
            });
            Assert.Equal(new[] { "Edit palette" }, said);
            Assert.Equal(Color.White.ToArgb(), data.Palette.GetRgbData()[0].ToArgb());
            // New, cancelled, keeps it.
            MzPalette edited = data.Palette;
            // Cancelling New leaves the same palette object in place.
            Menu(control, 0, Ui.Click("Cancel"));
            Assert.Same(edited, data.Palette);

            // Save, then open the saved file back.
            string saved = Path.Combine(Folder, "saved-" + Guid.NewGuid().ToString("N") + ".pal");
            // Answers the save dialog with the unique path, so no earlier file is overwritten.
            Menu(control, 3, Ui.ChooseFile(saved, 1, "Save"));
            data.Palette = new MzPalette();
            Menu(control, 2, Ui.ChooseFile(saved));
            // The reopened file has the same values and colours as the edited palette.
            Assert.Equal(edited.GetValues(), data.Palette.GetValues());
            Assert.Equal(edited.GetRgbData().Select(x => x.ToArgb()), data.Palette.GetRgbData().Select(x => x.ToArgb()));
            // The display is still Discrete, so the six entries list as 40, 20, 0.
            Assert.Equal(new[] { "40", "20", "0" }, Rows(control));

            // ShowSymbol appears twice, for off and on. Palette appears twice across the four menu
            // actions.
            Assert.Equal(new[] { "ShowSymbol", "ShowSymbol", "ColorPaletteOption", "Transparency", "Palette", "Palette" }, changes);
        }

        [Fact]
        public void TerrainControlEditsItsDataAndReportsEachChange()
        {
            var data = new DEMSymbologyControlData { ShowSymbol = true, Palette = Palette(SixEntries()) };
            var control = new DEMSymbologyControl();
            control.SetControlUIData(data);
            Ui.Host(control);
            var changes = new List<string>();
            control.UIDataChanged += (sender, e) => changes.Add(e.PropertyName);

            Ui.Find<CheckBox>(control, "checkBoxVisble").Checked = false;
            var display = Ui.Find<ComboBox>(control, "comboPaletteShowOption");
            // Index 0 is ShowAllPaletteColor. The test raises the commit event too, as a user's
            // selection would.
            display.SelectedIndex = 0;
            Ui.Raise(display, "OnSelectionChangeCommitted", EventArgs.Empty);
            Assert.Empty(Ui.Validate(Ui.Find<TextBox>(control, "textBoxTrans"), "40"));
            Menu(control, 1, dialog =>
            {
                // Removing row 5 drops the entry for 50, as the rows listed afterwards show.
                Ui.Find<DataGridView>(dialog, "gridEntries").Rows.RemoveAt(5);
                Ui.Click("OK")(dialog);
            });

            // The control edits the object it was given in place, rather than a copy.
            Assert.Same(data, control.GetControlUIData());
            Assert.False(data.ShowSymbol);
            Assert.Equal(DEMColorPaletteOption.ShowAllPaletteColor, data.ColorPaletteOption);
            Assert.Equal(40, data.Transparency);
            Assert.Equal(5, data.Palette.ColorCount);
            Assert.Equal(new[] { "40", "30", "20", "10", "0" }, Rows(control));
            // One event for each of the four edits, in the order they were made.
            Assert.Equal(new[] { "ShowSymbol", "ColorPaletteOption", "Transparency", "Palette" }, changes);

            // The terrain's bitmap becomes a point style that draws it.
            data.ImageSymbologyBitmap = new Bitmap(8, 8);
            var style = new ThinkGeo.MapSuite.Core.PointStyle(null) { PointType = ThinkGeo.MapSuite.Core.PointType.Symbol };
            // A Symbol point style is switched to Bitmap and given an image from the data.
            data.UpdateSimpleymbolStyle(style);
            Assert.Equal(ThinkGeo.MapSuite.Core.PointType.Bitmap, style.PointType);
            Assert.NotNull(style.Image);
        }

        [Fact]
        public void ContinuousDisplayListsEveryEntryAndDiscreteEverySecondFromTheTop()
        {
            var palette = new SymbologyPaletteControl();
            palette.SymbologyProperty = new PaletteSetting { Palette = Palette(SixEntries()) };
            Ui.Host(palette);
            Assert.Equal(new[] { "50", "40", "30", "20", "10", "0" }, Rows(palette));
            Assert.True(ShowsText(Ui.Find<DataGridView>(palette, "dataGVColorPalette")));

            var terrain = new DEMSymbologyControl();
            // A new terrain layer shows every second entry, as its display combo says.
            terrain.SetControlUIData(new DEMSymbologyControlData { Palette = Palette(SixEntries()) });
            Ui.Host(terrain);
            Assert.Equal("Discrete", Ui.Find<ComboBox>(terrain, "comboPaletteShowOption").Text);
            Assert.Equal(new[] { "40", "20", "0" }, Rows(terrain));
            Assert.True(ShowsText(Ui.Find<DataGridView>(terrain, "dataGVColorPalette")));
            // Each row's colour cell is painted in its colour.
            var grid = Ui.Find<DataGridView>(terrain, "dataGVColorPalette");
            var formatting = new DataGridViewCellFormattingEventArgs(0, 0, null, typeof(string), new DataGridViewCellStyle());
            // Formats the colour cell of the top row. In the discrete terrain list that row is 40,
            // whose colour is (255, 128, 0).
            Ui.Raise(grid, "OnCellFormatting", formatting);
            Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), formatting.CellStyle.BackColor.ToArgb());
        }

        [Fact]
        public void TransparencyOutsideZeroToHundredOrNotANumberIsRefused()
        {
            var data = new PaletteSetting();
            var palette = Ui.Host(new SymbologyPaletteControl());
            palette.SymbologyProperty = data;
            var box = Ui.Find<TextBox>(palette, "textBoxTrans");
            var errors = (ErrorProvider)typeof(SymbologyPaletteControl).GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(palette);
            Ui.Validate(box, "150");
            // The message is compared word for word.
            Assert.Equal("Tranparency must be in range [0, 100].", errors.GetError(box));
            Ui.Validate(box, "much");
            Assert.Equal("Please input float value.", errors.GetError(box));
            // Refused values leave Transparency at its default of 0.
            Assert.Equal(0, data.Transparency);
            Ui.Validate(box, "60");
            Assert.Equal(string.Empty, errors.GetError(box));
            Assert.Equal(60, data.Transparency);

            var terrainData = new DEMSymbologyControlData { Transparency = 20 };
            var terrain = Ui.Host(new DEMSymbologyControl());
            terrain.SetControlUIData(terrainData);
            box = Ui.Find<TextBox>(terrain, "textBoxTrans");
            // The terrain control returns its message from validation and resets the box to the
            // stored 20.
            Assert.Equal(new[] { "Transparency must be in [0, 100]" }, Ui.Validate(box, "150"));
            Assert.Equal("20", box.Text);
            // "much" gives no message but still leaves the stored value at 20.
            Assert.Empty(Ui.Validate(box, "much"));
            Assert.Equal(20, terrainData.Transparency);
        }
    }
}
