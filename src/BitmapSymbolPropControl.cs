/*
 * Lets the user pick a point style's bitmap from a combo box of named resource images. Assigning
 * SymbologyProperty makes the base class call PrepareSetData to fill the list, then SetDataToUI to
 * select the stored name. Change events stay suppressed until both steps finish. A user selection
 * writes the chosen key back into the bitmap data through ControlChanged, which raises the
 * changing and changed events. Each path resolves the style the same way.
 */
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;
using LANNOLOR.MapSuite.UserControls.Symbology.ImageCombobox;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    internal class BitmapSymbolPropControl : SymbologyUIControlBase, ISymbolUIControl
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBoxContainer;
        private ImagedComboBox cmbSymbolName;
        private Label label1;

        public BitmapSymbolPropControl()
        {
            InitializeComponent();
        }

        protected override void PrepareSetData(ISymbologyUIControlData uiData)
        {
            ISymbologyPointFeatureStyle currentStyle = this._GetCurrentOptionSymbology(uiData);
            if (currentStyle == null)
                throw new Exception("UI data error.");

            ISymbologyPointBitmap bitmapData = currentStyle.Bitmap;
            // With no bitmap data or no name dictionary, the list is left unfilled and SetDataToUI
            // will find no item to select.
            if (bitmapData == null) return;
            if (bitmapData.ResourceBitmapNames == null) return;
            Dictionary<string, string> resourceBitmaps = bitmapData.ResourceBitmapNames;
            // Each dictionary key becomes the item Key that SetDataToUI matches and the selection
            // handler stores; the image stays null when no GetResourceBitmap delegate is set.
            foreach (var kv in resourceBitmaps)
            {
                System.Drawing.Image image = null;
                if (bitmapData.GetResourceBitmap != null)
                {
                    image = bitmapData.GetResourceBitmap(kv.Key);
                }

                var cb = new ComboBoxItem(kv.Key, kv.Value, image);
                this.cmbSymbolName.Items.Add(cb);
            }
        }
        /// <summary>
        /// Uses the data directly when it is a point style. Otherwise the data must be both an
        /// option scope and a default setting, and the style is looked up by the current
        /// SymbologyType. Any other case yields null, which the two set-data methods turn into an
        /// exception and the selection handler silently ignores.
        /// </summary>
        private ISymbologyPointFeatureStyle _GetCurrentOptionSymbology(ISymbologyUIControlData uiData)
        {
            ISymbologyPointFeatureStyle point = null;
            if (uiData is ISymbologyPointFeatureStyle)
            {
                point = uiData as ISymbologyPointFeatureStyle;
            }
            else
            {
                ISymbologyBasicOptionScope curOption = uiData as ISymbologyBasicOptionScope;
                ISymbologyPointDefaultSetting defaultSetting = uiData as ISymbologyPointDefaultSetting;

                if (curOption != null && defaultSetting != null && defaultSetting.PointStyles.ContainsKey(curOption.SymbologyType))
                {
                    point = defaultSetting.PointStyles[curOption.SymbologyType];
                }
            }
            return point;
        }
        protected override void SetDataToUI(ISymbologyUIControlData uiData)
        {
            ISymbologyPointFeatureStyle currentStyle = this._GetCurrentOptionSymbology(uiData);
            if (currentStyle == null)
                throw new Exception("UI data error.");

            ISymbologyPointBitmap bitmapData = currentStyle.Bitmap;

            if (bitmapData != null && !string.IsNullOrEmpty(bitmapData.BitmapName))
            {
                ComboBoxItem selItem = null;

                // String == is an exact, case-sensitive match; when nothing matches, selItem stays
                // null and the selection is cleared.
                foreach (ComboBoxItem item in this.cmbSymbolName.Items.ItemsBase)
                {
                    if (item.Key == bitmapData.BitmapName)
                    {
                        selItem = item;
                        break;
                    }
                }
                this.cmbSymbolName.SelectedItem = selItem;
            }
            else
            {
                this.cmbSymbolName.SelectedIndex = -1;
            }

            // The group box only follows ShowSymbol when the data carries an option scope;
            // otherwise its enabled state is left as it was.
            if (uiData is ISymbologyBasicOptionScope)
            {
                this.EnableControl((uiData as ISymbologyBasicOptionScope).ShowSymbol);
            }
        }

        /// <summary>
        /// Selecting an item inside SetDataToUI also fires this handler, but ControlChanged ignores
        /// it because the base class marks data as set only after EndSetData.
        /// </summary>
        private void cmbSymbolName_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxItem item = this.cmbSymbolName.SelectedItem as ComboBoxItem;

            if (item != null)
            {
                ISymbologyPointFeatureStyle symStyle = this._GetCurrentOptionSymbology(this.SymbologyProperty);
                if (symStyle == null)
                    return;

                ISymbologyPointBitmap bitmapData = symStyle.Bitmap;

                if (bitmapData != null)
                    ControlChanged(() => { bitmapData.BitmapName = item.Key; }, "BitmapName");
            }
        }

        #region ISymbolUIControl Members

        public void EnableBasicSymbolControl(BasicSymbolControlFlags flags, bool bEnable)
        {
        }

        public void UpdateUI()
        {
        }

        #endregion

        /// <summary>
        /// Disabling the group box also disables the combo box and label it contains.
        /// </summary>
        public void EnableControl(bool bEnable)
        {
            this.groupBoxContainer.Enabled = bEnable;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBoxContainer = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSymbolName = new LANNOLOR.MapSuite.UserControls.Symbology.ImageCombobox.ImagedComboBox();
            this.groupBoxContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxContainer
            // 
            this.groupBoxContainer.Controls.Add(this.cmbSymbolName);
            this.groupBoxContainer.Controls.Add(this.label1);
            this.groupBoxContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxContainer.Location = new System.Drawing.Point(0, 0);
            this.groupBoxContainer.Margin = new System.Windows.Forms.Padding(2);
            this.groupBoxContainer.Name = "groupBoxContainer";
            this.groupBoxContainer.Padding = new System.Windows.Forms.Padding(2);
            this.groupBoxContainer.Size = new System.Drawing.Size(338, 74);
            this.groupBoxContainer.TabIndex = 0;
            this.groupBoxContainer.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 24);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Symbol:";
            // 
            // cmbSymbolName
            // 
            this.cmbSymbolName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbSymbolName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSymbolName.FormattingEnabled = true;
            this.cmbSymbolName.Location = new System.Drawing.Point(89, 21);
            this.cmbSymbolName.Margin = new System.Windows.Forms.Padding(2);
            this.cmbSymbolName.Name = "cmbSymbolName";
            this.cmbSymbolName.Size = new System.Drawing.Size(178, 21);
            this.cmbSymbolName.TabIndex = 1;
            this.cmbSymbolName.SelectedIndexChanged += new System.EventHandler(this.cmbSymbolName_SelectedIndexChanged);
            // 
            // BitmapSymbolPropControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxContainer);
            this.Margin = new System.Windows.Forms.Padding(8);
            this.Name = "BitmapSymbolPropControl";
            this.Size = new System.Drawing.Size(338, 74);
            this.groupBoxContainer.ResumeLayout(false);
            this.groupBoxContainer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
