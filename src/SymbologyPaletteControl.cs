/*
 * Edits a palette symbology. SetDataToUI copies ShowSymbol, ColorPaletteOption and Transparency
 * from the data into the check box, combo and text box, then fills the grid. Each user edit is
 * written back to SymbologyProperty inside a ControlChanged call tagged with the property name.
 * _UpdatePaletteData rebuilds the grid from the palette's values and RGB arrays, last entry first.
 * The palette button's menu either runs the shared wizard or loads and saves .pal files, and
 * refreshes the grid only when the palette may have changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LANNOLOR.Generic.MikeZero.MzFC;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    public partial class SymbologyPaletteControl : SymbologyUIControlBase
    {
        /// <summary>
        /// A single wizard is reused for both New and Edit, so its Palette is reassigned from the
        /// current symbology before every ShowModal.
        /// </summary>
        private readonly MzPaletteWizard _paletteWizard = new MzPaletteWizard();

        public SymbologyPaletteControl()
        {
            InitializeComponent();
        }

        protected override void SetDataToUI(Data.Interface.ISymbologyUIControlData uiData)
        {
            var data = uiData as ISymbologyPalette;
            if (data != null)
            {
                checkBoxVisble.Checked = data.ShowSymbol;
                // The enum is cast straight to an index, so ColorPaletteOption values must match
                // the order of the combo's resource items.
                comboPaletteShowOption.SelectedIndex = (int)data.ColorPaletteOption;
                textBoxTrans.Text = data.Transparency.ToString(System.Globalization.CultureInfo.InvariantCulture);
                // Caching the loaded value lets textBoxTrans_Validated skip reporting a change
                // when the text still equals it.
                _currentTrans = data.Transparency;
                _UpdatePaletteData(uiData);
            }
        }

        private void checkBoxVisble_CheckedChanged(object sender, EventArgs e)
        {
            ControlChanged(() =>
            {
                _EnableControl(checkBoxVisble.Checked);
                var r = SymbologyProperty as ISymbologyPalette;
                if (r != null)
                    r.ShowSymbol = checkBoxVisble.Checked;
            }, "ShowSymbol");
        }

        /// <summary>
        /// The flag sets enabled state, not visibility. The grid becomes ReadOnly when off,
        /// although CellBeginEdit cancels edits in either state.
        /// </summary>
        private void _EnableControl(bool visible)
        {
            textBoxTrans.Enabled = visible;
            bnPalette.Enabled = visible;
            comboPaletteShowOption.Enabled = visible;
            dataGVColorPalette.ReadOnly = !visible;
        }

        public override void ChangeVisible(bool visible)
        {
            // The handler is detached so that setting Checked does not go through ControlChanged.
            // ShowSymbol is written directly instead, and the handler is re-attached at the end.
            checkBoxVisble.CheckedChanged -= checkBoxVisble_CheckedChanged;
            checkBoxVisble.Checked = visible;
            if (SymbologyProperty is ISymbologyPalette)
                (SymbologyProperty as ISymbologyPalette).ShowSymbol = visible;
            _EnableControl(visible);
            checkBoxVisble.CheckedChanged += checkBoxVisble_CheckedChanged;
        }

        private void _UpdatePaletteData(ISymbologyUIControlData uiData)
        {
            var data = uiData as ISymbologyPalette;
            if (data == null)
            {
                return;
            }
            // The combo's current index is written into the data first, so the combo decides which
            // branch below runs.
            data.ColorPaletteOption = (ColorPaletteOption)comboPaletteShowOption.SelectedIndex;
            var rgb = data.Palette.GetRgbData();
            var value = data.Palette.GetValues();
            if (data.ColorPaletteOption == ColorPaletteOption.NoneDiscrete)
            {
                var list = new List<DEMZColor>();
                // Every entry is listed in reverse order. For example, with ColorCount 4 the
                // indexes are 3, 2, 1, 0.
                for (int i = data.Palette.ColorCount - 1; i >= 0; --i)
                {
                    list.Add(new DEMZColor(value[i], rgb[i]));
                }
                bindingSourceZColor.DataSource = list;
            }
            else
            {
                var list = new List<DEMZColor>();
                // Only every second entry is taken, starting at ColorCount-2. For example,
                // ColorCount 5 gives 3, 1 and ColorCount 6 gives 4, 2, 0.
                for (int i = data.Palette.ColorCount - 2; i >= 0; i -= 2)
                {
                    list.Add(new DEMZColor(value[i], rgb[i]));
                }
                bindingSourceZColor.DataSource = list;
            }
        }

        private void comboPaletteShowOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            ControlChanged(() =>
            {
                var r = SymbologyProperty as ISymbologyPalette;
                if (r != null)
                    r.ColorPaletteOption = (ColorPaletteOption)comboPaletteShowOption.SelectedIndex;
                _UpdatePaletteData(SymbologyProperty);
            }, "ColorPaletteOption");
        }

        private void dataGVColorPalette_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // The color column has no DataPropertyName, so its text stays empty and the row's
                // DEMZColor is shown only as the cell's back color.
                if (e.ColumnIndex == this.z1ColorDataGridViewTextBoxColumn.Index)
                {
                    DEMZColor color = dataGVColorPalette.Rows[e.RowIndex].DataBoundItem as DEMZColor;
                    if (color != null)
                    {
                        e.CellStyle.BackColor = color.Z1Color;
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// This runs only after textBoxTrans_Validating succeeds, so trans is already a whole
        /// number in [0, 100].
        /// </summary>
        private void textBoxTrans_Validated(object sender, EventArgs e)
        {
            int trans;
            if (int.TryParse(textBoxTrans.Text, out trans) && _currentTrans != trans)
            {
                _currentTrans = trans;
                _UpdatePaletteData(SymbologyProperty);
                ControlChanged(() =>
                {
                    var r = SymbologyProperty as ISymbologyPalette;
                    if (r != null)
                        r.Transparency = trans;
                }, "Transparency");
            }
        }

        private void bnPalette_Click(object sender, EventArgs e)
        {
            // The menu opens at the button's top-right corner.
            muPalette.Show(bnPalette, new Point(bnPalette.Width, 0));
        }

        private void muPalette_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var palette = SymbologyProperty as ISymbologyPalette;
            if (palette == null)
                return;
            bool update = false;
            // The menu is closed before any modal wizard or file dialog opens.
            muPalette.Close();
            // New and Edit differ only in the flag passed to ShowModal. Each branch replaces the
            // palette only when ShowModal returns true.
            if (ReferenceEquals(e.ClickedItem, miNewPalette))
            {
                _paletteWizard.Palette = palette.Palette;
                if (_paletteWizard.ShowModal(false))
                {
                    ControlChanged(() =>
                    {
                        palette.Palette = _paletteWizard.Palette;
                    }, "Palette");
                    update = true;
                }
            }
            else if (ReferenceEquals(e.ClickedItem, miEditPalette))
            {
                _paletteWizard.Palette = palette.Palette;
                if (_paletteWizard.ShowModal(true))
                {
                    ControlChanged(() =>
                    {
                        palette.Palette = _paletteWizard.Palette;
                    }, "Palette");
                    update = true;
                }
            }
            else if (ReferenceEquals(e.ClickedItem, miOpenPalette))
            {
                using (var dlg = new OpenFileDialog
                {
                    Filter = @"palette file(*.pal)|*.pal"
                })
                {
                    // Cancelling returns at once, so the grid is not rebuilt.
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    ControlChanged(() =>
                    {
                        // The file is loaded into the existing palette object rather than
                        // replacing it.
                        palette.Palette.Load(dlg.FileName);
                    }, "Palette");
                }
                update = true;
            }
            else if (ReferenceEquals(e.ClickedItem, miSavePalette))
            {
                // Saving leaves update false because the palette itself is unchanged.
                using (var dlg = new SaveFileDialog
                {
                    Filter = @"palette file(*.pal)|*.pal"
                })
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        palette.Palette.Save(dlg.FileName);
                    }
                }
            }
            if (update)
                _UpdatePaletteData(SymbologyProperty);
        }

        private int _currentTrans;

        private void textBoxTrans_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int trans = 0;
            var textBox = sender as TextBox;
            // Text that does not parse as an int, including empty text, cancels validation and
            // keeps focus in the box. A non-TextBox sender leaves trans at 0, which then passes.
            if (textBox != null && !int.TryParse(textBox.Text, out trans))
            {
                e.Cancel = true;
                errorProvider.SetError(textBoxTrans, @"Please input float value.");
            }
            else if (trans < 0 || trans > 100)
            {
                e.Cancel = true;
                errorProvider.SetError(textBoxTrans, @"Tranparency must be in range [0, 100].");
            }
            else
            {
                errorProvider.SetError(textBoxTrans, string.Empty);
            }
        }

        private void dataGVColorPalette_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Edits are cancelled in every real column. The row header column, with index -1, is
            // left alone.
            if (e.ColumnIndex > -1)
            {
                e.Cancel = true;
            }
        }
    }
}
