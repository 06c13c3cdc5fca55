/*
 * A WinForms user control for editing label symbology: which field supplies the label text, font
 * size, font colour and whether the label is visible. Each editor's change handler passes a lambda
 * and a property name to the base class's ControlChanged; the lambda writes the new value into
 * SymbologyProperty, cast to ISymbologyLabel. PrepareSetData fills the field combo with
 * key/description pairs, and SetDataToUI then selects the stored key, which depends on the combo's
 * ValueMember already being set. GetDataFromUI copies every editor back into the same object. The
 * _disabledControls list, filled by EnableBasicLabelControl, lets _UpdateUI disable those controls
 * again whenever the visibility check box re-enables the group.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    // ReSharper disable once RedundantNameQualifier
    /// <summary>
    /// User control to show symbology label property UI.
    /// </summary>
    public class LabelPropControl : SymbologyUIControlBase, ILabelUIControl
    {
        // Used for enabling/disabling specific controls regardless of visibility of the group.
        /// <summary>
        /// List of controls to disable.
        /// </summary>
        private readonly List<Control> _disabledControls = new List<Control>();

        /// <summary>
        /// Initializes a new instance of the <see cref="LabelPropControl"/> class.
        /// </summary>
        public LabelPropControl()
        {
            InitializeComponent();
        }

        #region Event handlers

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbLabelField control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cbLabelField_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedValue is the dictionary key that PrepareSetData bound as ValueMember, not
            // the description shown in the list.
            ControlChanged(() => ((ISymbologyLabel)SymbologyProperty).LabelField = cbLabelField.SelectedValue.ToString(), "LabelField");
        }

        private void spinboxfontSize_ValueChanged(object sender, System.EventArgs e)
        {
            // The cast to int cannot overflow because the spin box range is 1 to 10000 with no
            // decimal places.
            ControlChanged(() =>
            {
                ((ISymbologyLabel)SymbologyProperty).FontSize = (int)spinboxfontSize.Value;
            }, "FontSize");
        }

        /// <summary>
        /// Handles the EditValueChanged event of the colorFont control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void colorFont_EditValueChanged(object sender, System.EventArgs e)
        {
            ControlChanged(() => ((ISymbologyLabel)SymbologyProperty).FontColor = colorFont.Color, "FontColor");
        }

        // ReSharper disable once InconsistentNaming
        private void cbShowLabel_CheckedChanged(object sender, System.EventArgs e)
        {
            ControlChanged(() => ((ISymbologyLabel)SymbologyProperty).LabelVisible = cbShowLabel.Checked, "LabelVisible");

            // Called after storing the new value so the editor group follows the check box at
            // once.
            _UpdateUI();
        }

        /// <summary>
        /// Updates the UI.
        /// </summary>
        private void _UpdateUI()
        {
            // The group is usable only when labels are shown and the check box itself is enabled;
            // disabling the group greys out all three editors at once.
            groupBox.Enabled = cbShowLabel.Checked && cbShowLabel.Enabled;

            // Enable/disable specified controls.
            if (!cbShowLabel.Checked) return;
            // A child's own Enabled flag does not follow its parent, so this loop keeps controls
            // turned off by EnableBasicLabelControl disabled after the group is re-enabled.
            foreach (var control in _disabledControls)
            {
                control.Enabled = false;
            }
        }

        #endregion

        #region ISymbologyProperty Members

        /// <summary>
        /// Prepares the set data.
        /// </summary>
        /// <param name="uiData">The UI data.</param>
        protected override void PrepareSetData(ISymbologyUIControlData uiData)
        {
            var labelData = uiData as ISymbologyLabel;
            if (labelData == null)
            {
                throw new System.Exception("UI data error.");
            }

            Dictionary<string, string> ds = labelData.AllLabelFieldsDescription;
            // ComboBox.DataSource needs an IList or IListSource, which a Dictionary is not, so the
            // pairs are copied into a list.
            var list = new List<KeyValuePair<string, string>>();

            foreach (var pair in ds)
            {
                list.Add(pair);
            }
            cbLabelField.DataSource = list;

            // Each item is a KeyValuePair, so the description is displayed and the key is returned
            // as SelectedValue.
            cbLabelField.DisplayMember = "Value";
            cbLabelField.ValueMember = "Key";
        }

        /// <summary>
        /// Gets the data from UI.
        /// </summary>
        protected override ISymbologyUIControlData GetDataFromUI()
        {
            var labelData = SymbologyProperty as ISymbologyLabel;
            if (labelData == null)
            {
                throw new System.Exception("UI data error.");
            }

            // SelectedValue holds the dictionary Key, not the text shown in the list. With no field
            // selected, the stored field is kept.
            if (cbLabelField.SelectedValue != null)
                labelData.LabelField = cbLabelField.SelectedValue.ToString();
            labelData.FontColor = colorFont.Color;
            labelData.FontSize = (int)spinboxfontSize.Value;
            labelData.LabelVisible = cbShowLabel.Checked;

            // The same instance held in SymbologyProperty is updated and returned, not a copy.
            return labelData;
        }

        protected override void SetDataToUI(ISymbologyUIControlData uiData)
        {
            var labelData = uiData as ISymbologyLabel;
            if (labelData == null)
            {
                throw new System.Exception("UI data error.");
            }

            // Setting SelectedValue requires the ValueMember from PrepareSetData; a field missing
            // from the list selects nothing.
            cbLabelField.SelectedValue = labelData.LabelField;
            colorFont.Color = labelData.FontColor;
            // NumericUpDown throws if the stored size is outside 1 to 10000.
            spinboxfontSize.Value = labelData.FontSize;

            cbShowLabel.Checked = labelData.LabelVisible;

            // Set directly because CheckedChanged, and with it _UpdateUI, fires only when the
            // check state actually changes.
            groupBox.Enabled = cbShowLabel.Checked && cbShowLabel.Enabled;
        }

        /// <summary>
        /// Enables the basic label control.
        /// </summary>
        /// <param name="flags">The flags.</param>
        /// <param name="bEnable">if set to <c>true</c> [b enable].</param>
        public void EnableBasicLabelControl(BasicLabelControlFlags flags, bool bEnable)
        {
            // Clearing first means earlier calls are forgotten. For example, disabling LABELFIELD
            // and then disabling FONTCOLOR leaves only colorFont in the list, although
            // cbLabelField keeps Enabled false.
            _disabledControls.Clear();

            // Each flag is tested on its own, so a combined value such as LABELFIELD | FONTSIZE
            // acts on both editors.
            if ((flags & BasicLabelControlFlags.LABELFIELD) > 0)
            {
                cbLabelField.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(cbLabelField);
                }
            }

            if ((flags & BasicLabelControlFlags.FONTSIZE) > 0)
            {
                spinboxfontSize.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(spinboxfontSize);
                }
            }

            if ((flags & BasicLabelControlFlags.FONTCOLOR) > 0)
            {
                colorFont.Enabled = bEnable;
                if (!bEnable)
                {
                    _disabledControls.Add(colorFont);
                }
            }
        }

        public void EnableVisibility(bool bEnable)
        {
            // Disabling the check box also disables the whole editor group through _UpdateUI,
            // whatever its check state.
            cbShowLabel.Enabled = bEnable;
            _UpdateUI();
        }

        #endregion

        #region Windows control generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> if managed resources should be disposed; 
        /// otherwise, <c>false</c>.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // InitializeComponent never assigns components, so it can be null here.
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Initialize UI components.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.spinboxfontSize = new System.Windows.Forms.NumericUpDown();
            this.colorFont = new DevExpress.XtraEditors.ColorEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbLabelField = new System.Windows.Forms.ComboBox();
            this.cbShowLabel = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinboxfontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorFont.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox.Controls.Add(this.spinboxfontSize);
            this.groupBox.Controls.Add(this.colorFont);
            this.groupBox.Controls.Add(this.label3);
            this.groupBox.Controls.Add(this.label2);
            this.groupBox.Controls.Add(this.label1);
            this.groupBox.Controls.Add(this.cbLabelField);
            this.groupBox.Location = new System.Drawing.Point(7, 47);
            this.groupBox.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox.Name = "groupBox";
            this.groupBox.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox.Size = new System.Drawing.Size(600, 134);
            this.groupBox.TabIndex = 1;
            this.groupBox.TabStop = false;
            // 
            // spinboxfontSize
            // 
            this.spinboxfontSize.Location = new System.Drawing.Point(148, 56);
            this.spinboxfontSize.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.spinboxfontSize.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.spinboxfontSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinboxfontSize.Name = "spinboxfontSize";
            this.spinboxfontSize.Size = new System.Drawing.Size(240, 22);
            this.spinboxfontSize.TabIndex = 7;
            this.spinboxfontSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinboxfontSize.ValueChanged += new System.EventHandler(this.spinboxfontSize_ValueChanged);
            // 
            // colorFont
            // 
            this.colorFont.EditValue = System.Drawing.Color.Empty;
            this.colorFont.Location = new System.Drawing.Point(148, 90);
            this.colorFont.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.colorFont.Name = "colorFont";
            this.colorFont.Size = new System.Drawing.Size(240, 22);
            this.colorFont.TabIndex = 6;
            this.colorFont.EditValueChanged += new System.EventHandler(this.colorFont_EditValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 94);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "Font color:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 58);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Font size:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 19);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Label field:";
            // 
            // cbLabelField
            // 
            this.cbLabelField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLabelField.FormattingEnabled = true;
            this.cbLabelField.Items.AddRange(new object[] {
            "diameter"});
            this.cbLabelField.Location = new System.Drawing.Point(148, 15);
            this.cbLabelField.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbLabelField.Name = "cbLabelField";
            this.cbLabelField.Size = new System.Drawing.Size(240, 24);
            this.cbLabelField.TabIndex = 0;
            this.cbLabelField.SelectedIndexChanged += new System.EventHandler(this.cbLabelField_SelectedIndexChanged);
            // 
            // cbShowLabel
            // 
            this.cbShowLabel.AutoSize = true;
            this.cbShowLabel.Location = new System.Drawing.Point(7, 20);
            this.cbShowLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbShowLabel.Name = "cbShowLabel";
            this.cbShowLabel.Size = new System.Drawing.Size(71, 21);
            this.cbShowLabel.TabIndex = 8;
            this.cbShowLabel.Text = "Visible";
            this.cbShowLabel.UseVisualStyleBackColor = true;
            this.cbShowLabel.CheckedChanged += new System.EventHandler(this.cbShowLabel_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox);
            this.groupBox1.Controls.Add(this.cbShowLabel);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(615, 196);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Label";
            // 
            // LabelPropControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "LabelPropControl";
            this.Size = new System.Drawing.Size(615, 196);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinboxfontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorFont.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private CheckBox cbShowLabel;
        
        private NumericUpDown spinboxfontSize;

        private DevExpress.XtraEditors.ColorEdit colorFont;

        private Label label3;
        /// <summary>
        /// Inner group holding the three editors; its Enabled state follows the visibility check
        /// box.
        /// </summary>
        private GroupBox groupBox;
        private Label label2;
        private Label label1;
        private ComboBox cbLabelField;
        /// <summary>
        /// Outer frame that fills the control and holds both the check box and the editor group.
        /// </summary>
        private GroupBox groupBox1;
        
        #endregion
    }
}
