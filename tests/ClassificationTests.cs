/*
 * Exercises SymbolClassifyPropertyControl on point, polyline and polygon layers. The tests cover
 * adding, deleting and restyling unique-value classes, building graduated colour and size classes,
 * editing a class's symbol in its dialog, and checking values typed into the grid. Each test opens
 * a fresh editor through Open and answers modal windows with Ui.Answer, whose returned strings are
 * compared with the expected messages. _changes collects the property name of each
 * SymbologyPropertyChanged event, so tests can count how many changes a step raised.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;
using LANNOLOR.MapSuite.UserControls.Symbology.ImageCombobox;
using Xunit;

namespace LANNOLOR.MapSuite.UserControls.Symbology.Tests
{
    public class ClassificationTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts with an empty list.
        /// </summary>
        private readonly List<string> _changes = new List<string>();

        /// <summary>
        /// Hands the layer to a new classification editor, then shows it. (Under Mono a grid bound
        /// before it is first shown keeps its columns.)
        /// </summary>
        private SymbolClassifyPropertyControl Open(Layer layer)
        {
            // InitialControl runs before the layer is handed over, and the handler is attached
            // only afterwards, so the assignment itself is never counted.
            var editor = new SymbolClassifyPropertyControl();
            editor.InitialControl();
            editor.SymbologyProperty = layer;
            editor.SymbologyPropertyChanged += (sender, e) => _changes.Add(e.PropertyName);
            return Ui.Host(editor);
        }

        private static void Click(Control editor, string button)
        {
            Ui.Find<Button>(editor, button).PerformClick();
        }

        /// <summary>
        /// Opens the classify dialog, sets the class count, asks for equidistant breaks and
        /// confirms.
        /// </summary>
        private static List<string> Classify(Control editor, int classes)
        {
            return Ui.Answer(() => Click(editor, "buttonClassify"), dialog =>
            {
                Ui.Find<NumericUpDown>(dialog, "numericUpDownNO").Value = classes;
                Ui.Find<Button>(dialog, "buttonEquidistance").PerformClick();
                Ui.Click("OK")(dialog);
            });
        }

        /// <summary>
        /// The current cell is set first so the editor acts on that row. OnCellDoubleClick is
        /// protected, hence Ui.Raise, always on column 0, the symbol preview.
        /// </summary>
        private static List<string> DoubleClickSymbol(Control editor, int row, params System.Action<Form>[] answers)
        {
            var grid = Ui.Find<DataGridView>(editor, "dataGridViewSelect");
            grid.CurrentCell = grid[0, row];
            return Ui.Answer(() => Ui.Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, row)), answers);
        }

        private static string[] Rows(Layer layer)
        {
            return layer.SpecifiedSymbols.Select(x => x.Value + " " + x.Description).ToArray();
        }

        [Fact]
        public void UniqueValuesAreAddedDeletedAndEditedOneByOneOrAllTogether()
        {
            var layer = new PointLayer { SymbologyType = SymbologyOption.UniqueValue, SymbolField = "KIND" };
            var editor = Open(layer);
            Assert.Equal("KIND", layer.SymbolField);

            Click(editor, "buttonAddAll");
            // Add all gives one row for each distinct KIND value.
            Assert.Equal(new[] { "c KIND: equal to City", "t KIND: equal to Town", "v KIND: equal to Village" }, Rows(layer));
            Click(editor, "buttonAdd");
            Click(editor, "buttonAddDefault");
            // Add appends a fourth row, and Add default appends a fifth, the others class, last.
            Assert.Equal(5, layer.SpecifiedSymbols.Count);
            Assert.True(layer.SpecifiedSymbols[4].IsOthersStyle);

            // The kind is picked from the field's values.
            var grid = Ui.Find<DataGridView>(editor, "dataGridViewSelect");
            // Row 3 is the one Add appended. Its value cell edits through a combo box of the
            // field's values, whose index 1 is Town.
            grid.CurrentCell = grid[1, 3];
            grid.Controls.OfType<ComboBox>().Single().SelectedIndex = 1;
            Assert.Equal("t KIND: equal to Town", Rows(layer)[3]);

            grid.CurrentCell = grid[1, 0];
            // Deleting row 0, City, moves Town to the top.
            Click(editor, "buttonDelete");
            Assert.Equal("t KIND: equal to Town", Rows(layer)[0]);

            // Set all: every row takes the style edited on a copy.
            Ui.Answer(() => Click(editor, "buttonSetAll"), dialog =>
            {
                Ui.Find<DevExpress.XtraEditors.ColorEdit>(dialog, "colorEditFill").Color = Color.Gold;
                Ui.Click("OK")(dialog);
            });
            // Every class turns gold, yet the layer's UniqueValue default stays red, so the
            // set-all dialog worked on a copy.
            Assert.All(layer.SpecifiedSymbols, x => Assert.Equal(Color.Gold, x.SymbolFeature.FillColor));
            Assert.Equal(Color.Red, layer.PointStyles[SymbologyOption.UniqueValue].FillColor);

            Click(editor, "buttonDeleteAll");
            Assert.Empty(layer.SpecifiedSymbols);
            // Seven events, one for each step that changed the classes: add all, add, add default,
            // the combo edit, delete, set all and delete all.
            Assert.Equal(Enumerable.Repeat("SpecifiedSymbols", 7), _changes);
        }

        [Fact]
        public void ChangeSymbolDialogGivesAPointItsBitmapWithItsSizeLocked()
        {
            var layer = new PointLayer { SymbologyType = SymbologyOption.UniqueValue, SymbolField = "KIND" };
            // The host's own bitmap table, a purple flag among them.
            var flag = new Bitmap(16, 16);
            Graphics.FromImage(flag).Clear(Color.Purple);
            // GetResourceBitmap returns the purple flag only for the key flag, the second of the
            // two names.
            layer.PointStyles[SymbologyOption.UniqueValue].Bitmap = new PointBitmap
            {
                ResourceBitmapNames = new Dictionary<string, string> { { "pin", "Pin" }, { "flag", "Flag" } },
                GetResourceBitmap = key => key == "flag" ? flag : null,
            };
            var editor = Open(layer);
            Click(editor, "buttonAddAll");
            bool sizeLocked = false;

            DoubleClickSymbol(editor, 1, dialog =>
            {
                // Read as the dialog opens, before the symbol type changes.
                sizeLocked = !Ui.Find<Control>(dialog, "numericPointSize").Enabled;
                Ui.Find<ComboBox>(dialog, "cmbSymbolType").SelectedValue = SymbolStyle.CustomSymbol;
                var bitmaps = Ui.Find<ImagedComboBox>(dialog, "cmbSymbolName");
                bitmaps.SelectedItem = bitmaps.Items[1];
                Ui.Click("OK")(dialog);
            });

            var symbol = (Point)layer.SpecifiedSymbols[1].SymbolFeature;
            Assert.True(sizeLocked);
            Assert.Equal(SymbolStyle.CustomSymbol, symbol.SymbolStyle);
            Assert.Equal("flag", symbol.Bitmap.BitmapName);
            Assert.Equal(SymbolStyle.Normal, ((Point)layer.SpecifiedSymbols[0].SymbolFeature).SymbolStyle);
            // The class previews as its bitmap.
            Assert.Equal(Color.Purple.ToArgb(), ((Bitmap)Ui.Find<DataGridView>(editor, "dataGridViewSelect")[0, 1].Value).GetPixel(2, 8).ToArgb());
            // Two events: add all, then the dialog's OK.
            Assert.Equal(new[] { "SpecifiedSymbols", "SpecifiedSymbols" }, _changes);
        }

        [Fact]
        public void ChangeSymbolDialogShowsTheBitmapsOfAnImageLine()
        {
            var layer = new PolylineLayer { SymbologyType = SymbologyOption.UniqueValue, SymbolField = "KIND" };
            var editor = Open(layer);
            Click(editor, "buttonAdd");

            DoubleClickSymbol(editor, 0, dialog =>
            {
                // The bitmap panel stays hidden until the custom symbol type is chosen.
                Assert.False(Ui.Find<Control>(dialog, "panelBitmap").Visible);
                Ui.Find<ComboBox>(dialog, "cmbSymbolType").SelectedValue = SymbolStyle.CustomSymbol;
                Assert.True(Ui.Find<Control>(dialog, "panelBitmap").Visible);
                // The image line's list holds two bitmaps, and index 0 is pin.
                Assert.Equal(2, Ui.Find<ImagedComboBox>(dialog, "cmbSymbolName").Items.Count);
                Ui.Find<ImagedComboBox>(dialog, "cmbSymbolName").SelectedIndex = 0;
                Ui.Click("OK")(dialog);
            });

            var symbol = (ImagePolyline)layer.SpecifiedSymbols[0].SymbolFeature;
            Assert.Equal(SymbolStyle.CustomSymbol, symbol.SymbolStyle);
            Assert.Equal("pin", symbol.Bitmap.BitmapName);

            // A polygon has no type to choose: its editor moves up, and OK stays below it.
            var polygons = Open(new PolygonLayer { SymbologyType = SymbologyOption.UniqueValue, SymbolField = "KIND" });
            Click(polygons, "buttonAdd");
            DoubleClickSymbol(polygons, 0, dialog =>
            {
                Assert.True(Ui.Find<Control>(dialog, "buttonOK").Top >= Ui.Find<Control>(dialog, "panel1").Bottom);
                Ui.Click("Cancel")(dialog);
            });
        }

        [Fact]
        public void ClassifyBuildsOneSymbolPerBreakAlongTheRampOrTheSizeRange()
        {
            var layer = new PointLayer { SymbologyType = SymbologyOption.GraduatedColor, SymbolField = "POP" };
            var editor = Open(layer);

            // Breaks at 100, 300, 500 and 700 make four classes 200 wide, putting POP's range at
            // 100 to 900; the last class is open above.
            Classify(editor, 4);
            Assert.Equal(new[]
            {
                "100 POP: 100-300", "300 POP: 300-500",
                "500 POP: 500-700", "700 POP: above 700",
            }, Rows(layer));
            // Blue to red in four steps of (255 / 4) = 63.
            Assert.Equal(new[] { 0, 63, 126, 189 }, layer.SpecifiedSymbols.Select(x => (int)x.SymbolFeature.FillColor.R));
            // The grid's preview of each class is drawn in its colour.
            var grid = Ui.Find<DataGridView>(editor, "dataGridViewSelect");
            // The pixel at (8, 8) of class 3's preview matches its fill colour.
            Assert.Equal(layer.SpecifiedSymbols[3].SymbolFeature.FillColor.ToArgb(), ((Bitmap)grid[0, 3].Value).GetPixel(8, 8).ToArgb());

            // Others goes first and the ramp is stepped again over five rows.
            Click(editor, "buttonAddDefault");
            // OrderBy on !IsOthersStyle sorts false first, which puts the others class ahead; with
            // five rows the step is 255 / 5 = 51.
            Assert.Equal(new[] { 0, 51, 102, 153, 204 }, layer.SpecifiedSymbols.OrderBy(x => !x.IsOthersStyle).Select(x => (int)x.SymbolFeature.FillColor.R));

            layer.SymbologyType = SymbologyOption.GraduatedSize;
            // As a host would, the layer's mode is set first and then the editor is told of it.
            editor.ChangeSymbologyType(SymbologyOption.GraduatedSize);
            Classify(editor, 3);
            // Sizes 2 to 10 in three steps, both ends included.
            Assert.Equal(new[] { 2f, 6f, 10f }, layer.SpecifiedSymbols.Where(x => x.SymbolType == SymbologyOption.GraduatedSize)
                .Select(x => ((Point)x.SymbolFeature).PointSize));
            // The five graduated-colour symbols stay in the shared list beside the size classes,
            // told apart by SymbolType.
            Assert.Equal(5, layer.SpecifiedSymbols.Count(x => x.SymbolType == SymbologyOption.GraduatedColor));

            // Changing the field clears the settings of this mode only.
            Ui.Find<ComboBox>(editor, "cmbField").SelectedValue = "KIND";
            Assert.Equal("KIND", layer.SymbolField);
            Assert.DoesNotContain(layer.SpecifiedSymbols, x => x.SymbolType == SymbologyOption.GraduatedSize);
            // Only the five graduated-colour symbols remain.
            Assert.Equal(5, layer.SpecifiedSymbols.Count);
        }

        [Fact]
        public void ClassifyRefusesAFieldThatIsNotNumericAndTakesWholeNumbersOfAnyWidth()
        {
            var layer = new PolygonLayer { SymbologyType = SymbologyOption.UniqueValue, SymbolField = "KIND" };
            var editor = Open(layer);
            // The host switches the mode; the field stays.
            layer.SymbologyType = SymbologyOption.GraduatedColor;
            editor.ChangeSymbologyType(SymbologyOption.GraduatedColor);
            Assert.Equal("KIND", layer.SymbolField);
            // KIND is not numeric, so Classify shows the message, which is closed, and adds
            // nothing.
            Assert.Equal(new[] { "Please select numeric field for classifying." }, Ui.Answer(() => Click(editor, "buttonClassify"), x => x.Close()));
            Assert.Empty(layer.SpecifiedSymbols);

            Ui.Find<ComboBox>(editor, "cmbField").SelectedValue = "AREA";
            Classify(editor, 2);
            // Breaks at 3E+09 and 5E+09 make two classes 2E+09 wide over 3E+09 to 7E+09, and
            // values this large print in exponent form.
            Assert.Equal(new[] { "3E+09 AREA: 3E+09-5E+09", "5E+09 AREA: above 5E+09" }, Rows(layer));
            // Each class of a polygon layer is a polygon, graded from blue to red.
            Assert.Equal(new[] { Color.FromArgb(0, 0, 255), Color.FromArgb(127, 0, 128) }, layer.SpecifiedSymbols.Select(x => ((Polygon)x.SymbolFeature).FillColor));

            // A polygon has no size range, so graduated size makes no classes.
            layer.PolygonStyles.Add(SymbologyOption.GraduatedSize, new Polygon());
            layer.SymbologyType = SymbologyOption.GraduatedSize;
            editor.ChangeSymbologyType(SymbologyOption.GraduatedSize);
            Classify(editor, 2);
            // The count stays at the two graduated-colour classes, because no size classes were
            // added.
            Assert.Equal(2, layer.SpecifiedSymbols.Count);
        }

        [Fact]
        public void ACustomColourIsPickedForOneGraduatedClass()
        {
            // With UseCustomColor set, the window a double-click opens holds a ColorDialog, which
            // the test answers.
            var layer = new PolygonLayer { SymbologyType = SymbologyOption.GraduatedColor, SymbolField = "POP", UseCustomColor = true };
            var editor = Open(layer);
            Classify(editor, 2);

            DoubleClickSymbol(editor, 1, dialog =>
            {
                // Mono's colour dialog is answered through the dialog that owns it.
                var owner = (ColorDialog)dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                owner.Color = Color.Lime;
                Ui.Click("OK")(dialog);
            });
            Assert.Equal(Color.Lime.ToArgb(), layer.SpecifiedSymbols[1].SymbolFeature.FillColor.ToArgb());
            // Only the double-clicked class takes the new colour, and class 0 keeps its blue.
            Assert.Equal(Color.Blue.ToArgb(), layer.SpecifiedSymbols[0].SymbolFeature.FillColor.ToArgb());
        }

        [Fact]
        public void AValueEditedInTheGridIsCheckedThenStored()
        {
            var layer = new PointLayer { SymbologyType = SymbologyOption.GraduatedColor, SymbolField = "POP" };
            var editor = Open(layer);
            // Three classes over 100 to 900 give breaks 100, 366.6667 and 633.3333, each 800 / 3
            // apart.
            Classify(editor, 3);
            var grid = Ui.Find<DataGridView>(editor, "dataGridViewSelect");

            // A break must be a float, strictly above the previous break and strictly below the
            // next. So 100 on row 1 fails for equalling row 0, 400 on row 0 fails for passing
            // 366.6667, and 300 on row 2 fails for not passing it. Each refused edit leaves the
            // classes unchanged, as the assert on all rows shows.
            Assert.Equal("Break values should be valid float value.", Edit(grid, 1, "many"));
            Assert.Equal("Break value should greater than the previous break value", Edit(grid, 1, "100"));
            Assert.Equal("Break value should less than the next break value", Edit(grid, 0, "400"));
            Assert.Equal("Break value should greater than the previous break value", Edit(grid, 2, "300"));
            Assert.Equal(new[] { "100 POP: 100-366.6667", "366.6667 POP: 366.6667-633.3333", "633.3333 POP: above 633.3333" }, Rows(layer));

            // 500 lies between 100 and 633.3333, so it is taken; the error text is empty, and both
            // neighbouring descriptions follow the new break.
            Assert.Equal(string.Empty, Edit(grid, 1, "500"));
            Assert.Equal(new[] { "100 POP: 100-500", "500 POP: 500-633.3333" }, Rows(layer).Take(2));

            // A unique value must convert to the field's type and differ from the others.
            layer.SymbologyType = SymbologyOption.UniqueValue;
            editor.ChangeSymbologyType(SymbologyOption.UniqueValue);
            // Add all fills the list with POP's unique values; 900 is among them and 400 is not,
            // as the edits below show.
            Click(editor, "buttonAddAll");
            // Cleared so that only the accepted edit is counted, since the two refused edits raise
            // nothing.
            _changes.Clear();
            Assert.Equal("Input value is not valid.", Edit(grid, 0, "many"));
            Assert.Equal("Unique values have duplicated data.", Edit(grid, 0, "900"));
            Assert.Equal(string.Empty, Edit(grid, 0, "400"));
            // The shared list still holds the graduated classes, so only the unique-value rows are
            // kept.
            Assert.Equal(new[] { "400 POP: equal to 400", "900 POP: equal to 900" }, Rows(layer).Where(x => x.Contains("equal")).Take(2));
            Assert.Equal(new[] { "SpecifiedSymbols" }, _changes);
        }

        [Fact]
        public void BreakValuesDialogRefusesBreaksThatDoNotStrictlyAscend()
        {
            var layer = new PointLayer { SymbologyType = SymbologyOption.GraduatedColor, SymbolField = "POP" };
            var editor = Open(layer);
            Classify(editor, 3);

            // With classes already in place, Classify opens the dialog on the current breaks, and
            // the two trailing answers close the two messages it raises.
            List<string> said = Ui.Answer(() => Click(editor, "buttonClassify"), dialog =>
            {
                var grid = Ui.Find<DataGridView>(dialog, "listViewClassify");
                Assert.Equal(3, grid.Rows.Count);
                grid.CurrentCell = grid[0, 1];
                grid.BeginEdit(true);
                // Leaving a cell that holds abc raises the float message, and 100 on row 2 is not
                // above the breaks before it, so OK fails the order check.
                grid.EditingControl.Text = "abc";
                grid.CurrentCell = grid[0, 2];
                grid.EditingControl.Text = "100";
                grid.CurrentCell = grid[0, 2];
                Ui.Click("OK")(dialog);
                // The refused OK keeps the dialog open, and Cancel then leaves the layer's breaks
                // as they were.
                Assert.True(dialog.Visible);
                Ui.Click("Cancel")(dialog);
            }, x => x.Close(), x => x.Close());

            Assert.Equal(new[] { "Classes", "Please input float value.", "Break values should be sorted in ascending order." }, said);
            Assert.Equal("366.6667", layer.SpecifiedSymbols[1].Value);
        }

        /// <summary>
        /// Types the text into the value cell of the row and leaves it; returns the cell's error.
        /// </summary>
        private static string Edit(DataGridView grid, int row, string text)
        {
            // Drops any edit left open by an earlier call, then moves from column 0 to column 1 so
            // that the value cell becomes current afresh.
            grid.CancelEdit();
            grid.CurrentCell = grid[0, row];
            grid.CurrentCell = grid[1, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            // Leaving the cell runs the grid's check, and its outcome is read from the cell's
            // ErrorText, which is empty when the value was taken.
            grid.CurrentCell = grid[0, row];
            return grid[1, row].ErrorText;
        }
    }
}
