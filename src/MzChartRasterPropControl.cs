/*
 * Edits the properties of a chart raster symbology: title, file name, item number, coordinate
 * system and Z-value unit. SetDataToUI copies the symbology's values into the controls. Each
 * control's change handler writes its value back to SymbologyProperty through the base class's
 * ControlChanged, passing the property's name. The raster type decides which panel is shown: the
 * Dfs2 panel with the item number, or the Esri panel with the coordinate system and unit. Picking
 * a file can switch that type, and then _BuildUI swaps the panel.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LANNOLOR.Generic.MikeZero;
using LANNOLOR.Generic.MikeZero.DFS.dfs123;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;
using LANNOLOR.MapSuite.UserControls.Symbology.Properties;
using EUMWrapper = LANNOLOR.Generic.MikeZero.EUMWrapper;
using LANNOLOR.Generic.MikeZero.DFS;
using LANNOLOR.Generic.MikeZero.MzFC;

#endregion

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    public partial class MzChartRasterPropControl : SymbologyUIControlBase
    {
        /// <summary>
        /// Projection picker built in code and placed in panelCoordinate. ChangeVisible enables or
        /// disables it with the other editors.
        /// </summary>
        private MzMapProjectionComboBoxEx _coordinateSystem;

        #region Init

        public MzChartRasterPropControl()
        {
            InitializeComponent();
            // Fill docking makes the picker take the designer-sized placeholder panel's bounds.
            _coordinateSystem = new MzMapProjectionComboBoxEx(false, false) { Dock = DockStyle.Fill };
            panelCoordinate.Controls.Add(_coordinateSystem);
            _coordinateSystem.SelectedIndexChanged += _coordinateSystem_SelectedIndexChanged;
        }

        protected override void SetDataToUI(ISymbologyUIControlData uiData)
        {
            // Any data that does not implement IMzChartRasterSymbology is rejected with an
            // exception before any control is touched.
            var rasterSymbology = uiData as IMzChartRasterSymbology;
            if (rasterSymbology == null)
                throw new Exception("UI data error.");

            // The layout is built first so that the panel matching the raster type is the one
            // shown while the values are filled in.
            _BuildUI(rasterSymbology);

            tbTitle.Text = rasterSymbology.Title;
            tbFileName.Text = rasterSymbology.FileName;
            // NumericUpDown throws ArgumentOutOfRangeException when the value lies outside
            // Minimum..Maximum. Maximum is raised to the file's item count only when a Dfs2 file
            // is picked, and Minimum is 1.
            numericItemNo.Value = rasterSymbology.ItemNo;
            tbFileName.ToolTip = rasterSymbology.FileName;
            // A null coordinate system leaves the picker's current selection unchanged.
            if (_coordinateSystem != null && rasterSymbology.CoordinateSystem != null)
            {
                _coordinateSystem.MapProjection = rasterSymbology.CoordinateSystem;
            }
            // The stored int is cast to eumUnit so that it matches the eumUnit values bound as
            // ValueMember in PrepareSetData. A plain int would not equal them.
            cbZValueUnit.SelectedValue = (eumUnit) rasterSymbology.ZValueUnitEnum;
            ChangeVisible(rasterSymbology.ShowSymbol);
        }

        protected override void PrepareSetData(ISymbologyUIControlData uiData)
        {       
            // Each entry pairs a unit description, shown through Key, with its eumUnit, returned
            // as SelectedValue through Value.
            cbZValueUnit.DataSource = GetRasterZUnitList();
            cbZValueUnit.DisplayMember = "Key";
            cbZValueUnit.ValueMember = "Value";  
        }
             
        /// <summary>
        /// The flag controls whether the fields can be edited, not whether they are shown.
        /// tbFileName is left alone because the designer already makes it read-only.
        /// </summary>
        public override void ChangeVisible(bool visible)
        {
            tbTitle.ReadOnly = !visible;
            numericItemNo.ReadOnly = !visible;
            buttonFileName.Enabled = visible;
            _coordinateSystem.Enabled = visible;
            cbZValueUnit.Enabled = visible;
        }
        #endregion

        /// <summary>
        /// Enable filename open.
        /// </summary>
        [Browsable(false)]
        public bool EnableFileNameBtn
        {
            // Visibility is separate from the Enabled state that ChangeVisible sets. A hidden
            // button stays hidden even when editing is on.
            get { return buttonFileName.Visible; }
            set { buttonFileName.Visible = value; }
        }
        #region Events

        private void _coordinateSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each handler in this region wraps its property write in a lambda and hands it to
            // ControlChanged with the property's name.
            ControlChanged(() =>
            {
                (SymbologyProperty as IMzChartRasterSymbology).CoordinateSystem = _coordinateSystem.MapProjection;
            }, "CoordinateSystem");
        }

        private void tbTitle_TextChanged(object sender, EventArgs e)
        {
            ControlChanged(() =>
            {
                (SymbologyProperty as IMzChartRasterSymbology).Title = tbTitle.Text;
            }, "Title");
        }

        private void tbFileName_TextChanged(object sender, EventArgs e)
        {
            ControlChanged(() =>
            {
                (SymbologyProperty as IMzChartRasterSymbology).FileName = tbFileName.Text;
            }, "FileName");
        }

        private void numericItemNo_ValueChanged(object sender, EventArgs e)
        {
            ControlChanged(() =>
            {
                (SymbologyProperty as IMzChartRasterSymbology).ItemNo = (int)numericItemNo.Value;
            }, "ItemNo");
        }

        private void cbZValueUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            ControlChanged(() =>
            {
                (SymbologyProperty as IMzChartRasterSymbology).ZValueUnitEnum = (int)cbZValueUnit.SelectedValue;
            }, "ZValueUnitEnum");
        }

        private void buttonFileName_Click(object sender, EventArgs e)
        {
            // Filter entry 1 is Dfs2 and entry 2 is raster text. The branches below read
            // FilterIndex after the dialog closes to tell which one the user chose.
            OpenFileDialog openFileDialog = new OpenFileDialog
                                                {
                                                    Multiselect = false,
                                                    FilterIndex = 0,
                                                    CheckFileExists = true,
                                                    RestoreDirectory = true,
                                                    Filter =
                                                        @"Dfs2 Files (*.dfs2)|*.dfs2|Raster text files (*.txt;*.asc)|*.txt;*.asc",
                                                    DefaultExt = ".dfs2"
                                                };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                      // The type is captured before any change so that the layout is rebuilt only
                      // when the new file's kind differs from the old one.
                      CustomMzChartRasterType  oldMzChartRasterType = (SymbologyProperty as IMzChartRasterSymbology).MzChartRasterType;
                    
                      if (openFileDialog.FilterIndex == 1)
                      {
                          // Opening the file gives the item count. If this throws, the type and
                          // the file name keep their old values.
                          IDfs2File dfs2File = DfsFileFactory.Dfs2FileOpen(openFileDialog.FileName);
                          // Example: a file with 3 items allows 1 to 3. Resetting the value to 1
                          // fires numericItemNo_ValueChanged, which writes ItemNo when the value
                          // actually changes.
                          numericItemNo.Maximum = dfs2File.ItemInfo.Count;
                          numericItemNo.Value = 1;
                          (SymbologyProperty as IMzChartRasterSymbology).MzChartRasterType =  CustomMzChartRasterType.Dfs2;
                      }
                      else if (openFileDialog.FilterIndex == 2)
                      {
                          (SymbologyProperty as IMzChartRasterSymbology).MzChartRasterType = CustomMzChartRasterType.Esri;                          
                      }
                      // The file name is stored only once the file has opened, so a file that
                      // fails to open leaves the previous one in place.
                      tbFileName.Text = openFileDialog.FileName;
                      // Setting the text above raises tbFileName_TextChanged, which writes
                      // FileName back to the symbology.
                      tbFileName.ToolTip = openFileDialog.FileName;
                    
                      if (oldMzChartRasterType != (SymbologyProperty as IMzChartRasterSymbology).MzChartRasterType)
                      {                         
                          _BuildUI(SymbologyProperty as IMzChartRasterSymbology);
                      }
                } 
                catch (Exception ex)
                {
                    // Errors from opening the file are shown as a message box and not passed on.
                    MessageBox.Show(ex.Message);
                }
            }            
        }
        #endregion

        public override bool Validation(out string msg)
        {
            // Data of any other type skips these checks and goes straight to the base validation.
            if (SymbologyProperty is IMzChartRasterSymbology)
            {
                if ((SymbologyProperty as IMzChartRasterSymbology).MzChartRasterType == CustomMzChartRasterType.Dfs2)
                {
                    if (string.IsNullOrEmpty(tbFileName.Text))
                    {
                        msg = Resources.Custom_LayerName_Empty;
                        return false;
                    }
                }
                else
                {
                    // Every non-Dfs2 type needs both a file name and a selected Z-value unit. Dfs2
                    // needs only the file name.
                    if (string.IsNullOrEmpty(tbFileName.Text))
                    {
                        msg = Resources.Custom_LayerName_Empty;
                        return false;
                    }
                    if (string.IsNullOrEmpty(cbZValueUnit.Text))
                    {
                        msg = Resources.Esri_Symbol_Unit_Empty;
                        return false;
                    }
                }
            }   
            return base.Validation(out msg);
        }

        private void _BuildUI(IMzChartRasterSymbology mzChartRasterSymbologyData)
        {
            if (mzChartRasterSymbologyData == null)
            {
                throw new ArgumentNullException("Symbology data is null.");
            }
            
            // There is no default case, so any other raster type leaves both panels as they were.
            switch (mzChartRasterSymbologyData.MzChartRasterType)
            {
                case CustomMzChartRasterType.Dfs2:
                    panelDfs2.Visible = true;                    
                    panelEsri.Visible = false;
                    // Both panels are moved to the same spot, the placeholder label's position, so
                    // whichever one is visible takes the same slot.
                    panelDfs2.Location = labelLocation.Location;
                    break;
                case CustomMzChartRasterType.Esri:
                    panelEsri.Visible = true;
                    panelDfs2.Visible = false;
                    panelEsri.Location = labelLocation.Location;
                    break;
            }

            // The control height follows the group box. The visible panel sits at labelLocation,
            // inside the group box's area, so it stays within this height.
            Height = groupBox.Height + 3;
        }
        private List<KeyValuePair<string, eumUnit>> GetRasterZUnitList()
        {
            var ulist = new List<KeyValuePair<string, eumUnit>>();
            // Item code passed to the EUM calls. Its unit list fills the Z-value unit combo box.
            int depthItem = 100180;
            int count = EUMWrapper.eumGetItemUnitCount(depthItem);
            // Unit sequence numbers start at 1. Example: a count of 3 reads units 1, 2 and 3. A
            // count of 0 returns an empty list.
            for (int i = 1; i <= count; i++)
            {
                string unitDes;
                int unit;
                EUMWrapper.eumGetItemUnitSeq(depthItem, i, out unit, out unitDes);
                ulist.Add(new KeyValuePair<string, eumUnit>(unitDes, (eumUnit)unit));
            }
            return ulist;
        }

    }
}
