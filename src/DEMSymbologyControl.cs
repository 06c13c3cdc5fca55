/*
 * Displays and edits the terrain-layer settings held in a DEMSymbologyControlData object:
 * visibility, transparency, palette display option and the colour palette itself. The caller hands
 * in the data with SetControlUIData. Each UI handler then writes straight into that same object
 * and raises UIDataChanged with the name of the changed property, and GetControlUIData hands the
 * object back. UpdatePaletteData rebuilds the grid rows, as DEMZColor items, whenever the palette
 * or the display option changes, and the cell formatting handler paints each row's colour cell. A
 * context menu on the palette button creates, edits, loads or saves the palette.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using LANNOLOR.Generic.MikeZero.MzChart;
using LANNOLOR.Generic.MikeZero.MzFC;
using System.Drawing;

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    #region Z Color entity

    /// <summary>
    /// Z and Color entity,they are used in the Grid control which show z value and zcolor
    /// </summary>
    public class DEMZColor
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DEMZColor(float z1Val, Color z1Color)
        {
            // Holds one palette entry as a grid row: the value shown in the Z1Value column and the
            // colour painted into the colour column.
            this.Z1Value = z1Val;
            this.Z1Color = z1Color;
        }

        /// <summary>
        /// Z1 value
        /// </summary>
        public float Z1Value { get; set; }
        /// <summary>
        /// Z1 color
        /// </summary>
        public Color Z1Color { get; set; }
    }
    #endregion

    /// <summary>
    /// This control provides the Symbology settign for DEM layer 
    /// </summary>
    public partial class DEMSymbologyControl : UserControl
    {
        /// <summary>
        /// A single wizard instance is reused for every new and edit request; it is seeded with the
        /// current palette before each ShowModal.
        /// </summary>
        private MzPaletteWizard _PaletteWizard;

        /// <summary>
        /// Constructor
        /// </summary>
        public DEMSymbologyControl()
        {
            InitializeComponent();

            _PaletteWizard = new MzPaletteWizard();
        }


        /// <summary>
        /// This method is used to set the UI data in this control
        /// </summary>
        /// <param name="demSymbologyData"></param>
        public void SetControlUIData(DEMSymbologyControlData demSymbologyData)
        {
            // A null argument is ignored, which leaves the previous data and display in place.
            if (demSymbologyData != null)
            {
                // Detaching stops the Checked assignment below from writing into the old data
                // object and raising ShowSymbol. Reattaching at the end means the handler only
                // becomes live once data has been supplied, and repeated calls keep a single
                // subscription.
                this.checkBoxVisble.CheckedChanged -= new System.EventHandler(this.checkBoxVisble_CheckedChanged);

                this.checkBoxVisble.Checked = demSymbologyData.ShowSymbol;

                // The combo index is the enum value cast to int, so the two combo items must stay
                // in the same order as DEMColorPaletteOption.
                this.comboPaletteShowOption.SelectedIndex = (int)demSymbologyData.ColorPaletteOption;
                // Setting Text does not raise Validating, so this value does not go through the
                // transparency check.
                this.textBoxTrans.Text = demSymbologyData.Transparency.ToString();

                _demSymbologyData = demSymbologyData;
                // Runs after the data is stored, because it reads the palette from
                // _demSymbologyData and copies the combo index back into it.
                UpdatePaletteData();

                this.checkBoxVisble.CheckedChanged += new System.EventHandler(this.checkBoxVisble_CheckedChanged);
            }
        }

        private void checkBoxVisble_CheckedChanged(object sender, EventArgs e)
        {
            _demSymbologyData.ShowSymbol = checkBoxVisble.Checked;
            OnUIDataChanged("ShowSymbol");
        }

        /// <summary>
        /// This method is used to get the UI data from this control
        /// </summary>
        /// <returns></returns>
        public DEMSymbologyControlData GetControlUIData()
        {
            // Returns the same object that was passed to SetControlUIData, already updated by the
            // handlers, or the default instance if none was passed.
            return _demSymbologyData;
        }

        /// <summary>
        /// Change the visible 
        /// </summary>
        /// <param name="visible"></param>
        public void ChangeVisible(bool visible)
        {
            // Once SetControlUIData has attached the handler, this updates ShowSymbol and raises
            // UIDataChanged in the same way as a user click.
            checkBoxVisble.Checked = visible;
        }

        #region members
        /// <summary>
        /// A default instance gives the handlers an object to write into before SetControlUIData is
        /// called; that call replaces the reference rather than copying into it.
        /// </summary>
        private DEMSymbologyControlData _demSymbologyData = new DEMSymbologyControlData();
        /// <summary>
        /// Occurs when data of control changed.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.PropertyChangedEventArgs> UIDataChanged;
        #endregion

        #region event trigger
        protected void OnUIDataChanged(string property)
        {
            if (UIDataChanged != null)
            {
                UIDataChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
            }
        }
        #endregion

        #region method
        private void UpdatePaletteData()
        {
            if (_demSymbologyData == null)
                return;

            // The option is synced from the combo box first, so the branch below always follows
            // what the user sees.
            _demSymbologyData.ColorPaletteOption = (DEMColorPaletteOption)(comboPaletteShowOption.SelectedIndex);
            // Both arrays are indexed by palette position and must hold at least ColorCount items.
            Color[] rgbData = _demSymbologyData.Palette.GetRgbData();
            float[] values = _demSymbologyData.Palette.GetValues();
            // Rows are listed from the last palette entry down to the first; for example,
            // ColorCount 5 gives indices 4, 3, 2, 1, 0.
            if (_demSymbologyData.ColorPaletteOption == DEMColorPaletteOption.ShowAllPaletteColor)
            {
                List<DEMZColor> dataSourceList = new List<DEMZColor>();
                for (int m = _demSymbologyData.Palette.ColorCount - 1; m >= 0; m--)
                {
                    dataSourceList.Add(new DEMZColor(values[m], rgbData[m]));
                }
                bindingSourceZColor.DataSource = dataSourceList;
            }
            else
            {
                List<DEMZColor> dataSourceList = new List<DEMZColor>();
                // Only every second entry is shown, starting at ColorCount - 2. For example,
                // ColorCount 6 gives indices 4, 2, 0, and ColorCount 5 gives 3, 1.
                for (int m = _demSymbologyData.Palette.ColorCount - 2; m >= 0; m -= 2)
                {
                    dataSourceList.Add(new DEMZColor(values[m], rgbData[m]));
                }
                bindingSourceZColor.DataSource = dataSourceList;
            }
        }
        #endregion

        private void comboBoxShowOption_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The option is stored and announced before the grid is rebuilt; UpdatePaletteData
            // then reads the same index again.
            _demSymbologyData.ColorPaletteOption = (DEMColorPaletteOption)(comboPaletteShowOption.SelectedIndex);
            OnUIDataChanged("ColorPaletteOption");
            UpdatePaletteData();
        }

        private void dataGVColorPalette_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // The colour column has no bound property, so a row shows its colour only through
                // the background set here, while the value column stays as bound.
                if (e.ColumnIndex == z1ColorDataGridViewTextBoxColumn.Index)//set colors
                {
                    DEMZColor zcolor = dataGVColorPalette.Rows[e.RowIndex].DataBoundItem as DEMZColor;
                    e.CellStyle.BackColor = zcolor.Z1Color;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Input that is not an integer cancels silently and keeps focus in the box. An integer
        /// outside 0 to 100, such as 150, makes the Transparency setter throw, shows its message,
        /// restores the stored value and also cancels. A value such as 40 is stored and announced
        /// as Transparency.
        /// </summary>
        private void textBoxTrans_Validating(object sender, CancelEventArgs e)
        {
            int value = 0;
            if (!int.TryParse((sender as TextBox).Text, out value))
            {
                e.Cancel = true;
                return;
            }

            if (_demSymbologyData == null)
                return;
            try
            {
                _demSymbologyData.Transparency = Int32.Parse((sender as TextBox).Text);
                OnUIDataChanged("Transparency");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                (sender as TextBox).Text = _demSymbologyData.Transparency.ToString();
                e.Cancel = true;
            }
        }

        private void textBoxTrans_Validated(object sender, EventArgs e)
        {
            // Runs only after Validating has accepted the text, and rebuilds the grid from the
            // current palette.
            UpdatePaletteData();
        }

        private void bnPalette_Click(object sender, EventArgs e)
        {
            // Opens the menu at the button's right edge, level with its top.
            muPalette.Show(bnPalette, new Point(bnPalette.Width, 0));
        }

        private void muPalette_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The menu is closed first so it is not left open behind the modal wizard or file
            // dialog.
            muPalette.Close();

            if (e.ClickedItem == miNewPalette)
            {
                // The wizard starts from the current palette, and its result replaces that palette
                // only when ShowModal returns true; the edit branch below differs only in the
                // argument passed.
                _PaletteWizard.Palette = _demSymbologyData.Palette;
                if (_PaletteWizard.ShowModal(false))
                {
                    _demSymbologyData.Palette = _PaletteWizard.Palette;
                    OnUIDataChanged("Palette");
                    UpdatePaletteData();
                }
            }
            else if (e.ClickedItem == miEditPalette)
            {
                _PaletteWizard.Palette = _demSymbologyData.Palette;
                if (_PaletteWizard.ShowModal(true))
                {
                    _demSymbologyData.Palette = _PaletteWizard.Palette;
                    OnUIDataChanged("Palette");
                    UpdatePaletteData();
                }
            }
            else if (e.ClickedItem == miOpenPalette)
            {
                using (OpenFileDialog od = new OpenFileDialog())
                {
                    od.Filter = "palette file(*.pal)|*.pal";
                    if (od.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        return;
                    // Loads the file into the existing palette object rather than replacing it;
                    // cancelling the dialog above leaves everything unchanged.
                    _demSymbologyData.Palette.Load(od.FileName);
                }
            
                OnUIDataChanged("Palette");
                UpdatePaletteData();
            }
            else if (e.ClickedItem == miSavePalette)
            {
                using (SaveFileDialog sd = new SaveFileDialog())
                {
                    sd.Filter = "palette file(*.pal)|*.pal";
                    // Saving does not change the data, so no UIDataChanged is raised.
                    if (sd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        _demSymbologyData.Palette.Save(sd.FileName);
                }
            }
        }
    }
}
