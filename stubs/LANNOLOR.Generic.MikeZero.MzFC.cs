/*
 * STAND-IN for two controls of the maker's form library (LANNOLOR.Generic.MikeZero.MzFC), which is
 * not available here: a small modal dialog that edits a palette's entries, and a combo box of map
 * projection names.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using LANNOLOR.Generic.MikeZero.MzChart;

namespace LANNOLOR.Generic.MikeZero.MzFC
{
    /// <summary>
    /// Edits the entries of a palette in a grid: a value and an HTML colour (#RRGGBB) a row.
    /// </summary>
    public class MzPaletteWizard : Form
    {
        private readonly DataGridView _grid = new DataGridView { Dock = DockStyle.Fill, Name = "gridEntries" };

        public MzPaletteWizard()
        {
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Name = "buttonOK" };
            buttons.Controls.Add(buttonCancel);
            buttons.Controls.Add(buttonOK);
            _grid.Columns.Add("Value", "Value");
            _grid.Columns.Add("Color", "Colour");
            Controls.Add(_grid);
            Controls.Add(buttons);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(300, 320);
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// The palette shown when the dialog opens; after OK, a new palette of the edited entries.
        /// </summary>
        public MzPalette Palette { get; set; }

        /// <summary>
        /// Shows the dialog, to make a new palette or to edit one; true when closed with OK.
        /// </summary>
        public bool ShowModal(bool edit)
        {
            Text = edit ? "Edit palette" : "New palette";
            _grid.Rows.Clear();
            if (Palette != null)
            {
                float[] values = Palette.GetValues();
                Color[] colors = Palette.GetRgbData();
                for (int i = 0; i < Palette.ColorCount; i++)
                {
                    _grid.Rows.Add(values[i].ToString(CultureInfo.InvariantCulture), ColorTranslator.ToHtml(colors[i]));
                }
            }
            if (ShowDialog() != DialogResult.OK)
                return false;

            var palette = new MzPalette();
            foreach (DataGridViewRow row in _grid.Rows)
            {
                if (row.IsNewRow)
                    continue;
                palette.Add(float.Parse(Convert.ToString(row.Cells[0].Value), CultureInfo.InvariantCulture),
                    ColorTranslator.FromHtml(Convert.ToString(row.Cells[1].Value)));
            }
            Palette = palette;
            return true;
        }
    }

    /// <summary>
    /// A drop-down list of map projection names.
    /// </summary>
    public class MzMapProjectionComboBoxEx : ComboBox
    {
        /// <summary>
        /// The two options of the real control are not modelled.
        /// </summary>
        public MzMapProjectionComboBoxEx(bool option1, bool option2)
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Items.AddRange(new object[] { "LONG/LAT", "UTM-31", "UTM-32", "UTM-33", "NON-UTM" });
        }

        /// <summary>
        /// The chosen projection; a projection not in the list is added to it.
        /// </summary>
        public string MapProjection
        {
            get { return SelectedItem as string; }
            set
            {
                if (!Items.Contains(value))
                    Items.Add(value);
                SelectedItem = value;
            }
        }
    }
}
