namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    partial class PolylineSymbolPropControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.symbolSizeControl = new SymbolSizeControl();
            this.colorPicker = new ColorPicker();
            this.groupBoxPoint = new System.Windows.Forms.GroupBox();
            this.cbCustomGraduatedColor = new System.Windows.Forms.CheckBox();
            this.panelBitmap = new System.Windows.Forms.Panel();
            this.cmbSymbolName = new LANNOLOR.MapSuite.UserControls.Symbology.ImageCombobox.ImagedComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panelDefaultSize = new System.Windows.Forms.Panel();
            this.numericUpDownDefault = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.panelDefaultColor = new System.Windows.Forms.Panel();
            this.colorEditDefault = new DevExpress.XtraEditors.ColorEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.textBoxTransparency = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panelSize = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.numericLinethickness = new System.Windows.Forms.NumericUpDown();
            this.panelColor = new System.Windows.Forms.Panel();
            this.colorEditSymbol = new DevExpress.XtraEditors.ColorEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.cbArrowPostion = new System.Windows.Forms.ComboBox();
            this.checkBoxDrawArrow = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbLineStyle = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxPoint.SuspendLayout();
            this.panelBitmap.SuspendLayout();
            this.panelDefaultSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefault)).BeginInit();
            this.panelDefaultColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.panelSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericLinethickness)).BeginInit();
            this.panelColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditSymbol.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // symbolSizeControl
            // 
            this.symbolSizeControl.BindingMode = true;
            this.symbolSizeControl.Location = new System.Drawing.Point(308, 110);
            this.symbolSizeControl.Margin = new System.Windows.Forms.Padding(10);
            this.symbolSizeControl.Name = "symbolSizeControl";
            this.symbolSizeControl.Size = new System.Drawing.Size(299, 27);
            this.symbolSizeControl.TabIndex = 29;
            this.symbolSizeControl.Visible = false;
            this.symbolSizeControl.SymbologyPropertyChanged += new System.EventHandler<System.ComponentModel.PropertyChangedEventArgs>(this.symbolSizeControl_SymbologyPropertyChanged);
            // 
            // colorPicker
            // 
            this.colorPicker.BindingMode = true;
            this.colorPicker.Location = new System.Drawing.Point(8, 115);
            this.colorPicker.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.colorPicker.Name = "colorPicker";
            this.colorPicker.Size = new System.Drawing.Size(272, 24);
            this.colorPicker.TabIndex = 28;
            this.colorPicker.Visible = false;
            this.colorPicker.SymbologyPropertyChanged += new System.EventHandler<System.ComponentModel.PropertyChangedEventArgs>(this.colorPicker_SymbologyPropertyChanged);
            // 
            // groupBoxPoint
            // 
            this.groupBoxPoint.Controls.Add(this.cbCustomGraduatedColor);
            this.groupBoxPoint.Controls.Add(this.panelBitmap);
            this.groupBoxPoint.Controls.Add(this.panelDefaultSize);
            this.groupBoxPoint.Controls.Add(this.panelDefaultColor);
            this.groupBoxPoint.Controls.Add(this.trackBar);
            this.groupBoxPoint.Controls.Add(this.textBoxTransparency);
            this.groupBoxPoint.Controls.Add(this.label7);
            this.groupBoxPoint.Controls.Add(this.label6);
            this.groupBoxPoint.Controls.Add(this.panelSize);
            this.groupBoxPoint.Controls.Add(this.panelColor);
            this.groupBoxPoint.Controls.Add(this.cbArrowPostion);
            this.groupBoxPoint.Controls.Add(this.checkBoxDrawArrow);
            this.groupBoxPoint.Controls.Add(this.label5);
            this.groupBoxPoint.Controls.Add(this.cbLineStyle);
            this.groupBoxPoint.Controls.Add(this.label4);
            this.groupBoxPoint.Controls.Add(this.label3);
            this.groupBoxPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPoint.Location = new System.Drawing.Point(0, 0);
            this.groupBoxPoint.Margin = new System.Windows.Forms.Padding(10);
            this.groupBoxPoint.Name = "groupBoxPoint";
            this.groupBoxPoint.Size = new System.Drawing.Size(1194, 112);
            this.groupBoxPoint.TabIndex = 3;
            this.groupBoxPoint.TabStop = false;
            // 
            // cbCustomGraduatedColor
            // 
            this.cbCustomGraduatedColor.AutoSize = true;
            this.cbCustomGraduatedColor.Location = new System.Drawing.Point(500, 18);
            this.cbCustomGraduatedColor.Name = "cbCustomGraduatedColor";
            this.cbCustomGraduatedColor.Size = new System.Drawing.Size(108, 17);
            this.cbCustomGraduatedColor.TabIndex = 37;
            this.cbCustomGraduatedColor.Text = "Use custom color";
            this.cbCustomGraduatedColor.UseVisualStyleBackColor = true;
            this.cbCustomGraduatedColor.Visible = false;
            this.cbCustomGraduatedColor.CheckedChanged += new System.EventHandler(this.cbCustomGraduatedColor_CheckedChanged);
            // 
            // panelBitmap
            // 
            this.panelBitmap.Controls.Add(this.cmbSymbolName);
            this.panelBitmap.Controls.Add(this.label10);
            this.panelBitmap.Location = new System.Drawing.Point(640, 12);
            this.panelBitmap.Name = "panelBitmap";
            this.panelBitmap.Size = new System.Drawing.Size(244, 30);
            this.panelBitmap.TabIndex = 36;
            // 
            // cmbSymbolName
            // 
            this.cmbSymbolName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbSymbolName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSymbolName.FormattingEnabled = true;
            this.cmbSymbolName.Location = new System.Drawing.Point(55, 3);
            this.cmbSymbolName.Margin = new System.Windows.Forms.Padding(2);
            this.cmbSymbolName.Name = "cmbSymbolName";
            this.cmbSymbolName.Size = new System.Drawing.Size(148, 21);
            this.cmbSymbolName.TabIndex = 35;
            this.cmbSymbolName.SelectedIndexChanged += new System.EventHandler(this.cmbSymbolName_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(1, 6);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 13);
            this.label10.TabIndex = 34;
            this.label10.Text = "Symbol:";
            // 
            // panelDefaultSize
            // 
            this.panelDefaultSize.Controls.Add(this.numericUpDownDefault);
            this.panelDefaultSize.Controls.Add(this.label9);
            this.panelDefaultSize.Location = new System.Drawing.Point(640, 73);
            this.panelDefaultSize.Margin = new System.Windows.Forms.Padding(2);
            this.panelDefaultSize.Name = "panelDefaultSize";
            this.panelDefaultSize.Size = new System.Drawing.Size(273, 27);
            this.panelDefaultSize.TabIndex = 33;
            this.panelDefaultSize.Visible = false;
            // 
            // numericUpDownDefault
            // 
            this.numericUpDownDefault.DecimalPlaces = 2;
            this.numericUpDownDefault.Location = new System.Drawing.Point(92, 3);
            this.numericUpDownDefault.Name = "numericUpDownDefault";
            this.numericUpDownDefault.Size = new System.Drawing.Size(178, 20);
            this.numericUpDownDefault.TabIndex = 4;
            this.numericUpDownDefault.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDefault.ValueChanged += new System.EventHandler(this.numericUpDownDefault_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(1, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "Default size:";
            // 
            // panelDefaultColor
            // 
            this.panelDefaultColor.Controls.Add(this.colorEditDefault);
            this.panelDefaultColor.Controls.Add(this.label8);
            this.panelDefaultColor.Location = new System.Drawing.Point(640, 37);
            this.panelDefaultColor.Margin = new System.Windows.Forms.Padding(2);
            this.panelDefaultColor.Name = "panelDefaultColor";
            this.panelDefaultColor.Size = new System.Drawing.Size(273, 27);
            this.panelDefaultColor.TabIndex = 32;
            this.panelDefaultColor.Visible = false;
            // 
            // colorEditDefault
            // 
            this.colorEditDefault.EditValue = System.Drawing.Color.Empty;
            this.colorEditDefault.Location = new System.Drawing.Point(92, 3);
            this.colorEditDefault.Name = "colorEditDefault";
            this.colorEditDefault.Size = new System.Drawing.Size(178, 20);
            this.colorEditDefault.TabIndex = 5;
            this.colorEditDefault.EditValueChanged += new System.EventHandler(this.colorEditDefault_EditValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(1, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(70, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Default color:";
            // 
            // trackBar
            // 
            this.trackBar.AutoSize = false;
            this.trackBar.Location = new System.Drawing.Point(419, 76);
            this.trackBar.Margin = new System.Windows.Forms.Padding(2);
            this.trackBar.Maximum = 100;
            this.trackBar.Name = "trackBar";
            this.trackBar.Size = new System.Drawing.Size(137, 20);
            this.trackBar.TabIndex = 28;
            this.trackBar.TickFrequency = 5;
            this.trackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar.Scroll += new System.EventHandler(this.trackBar_Scroll);
            // 
            // textBoxTransparency
            // 
            this.textBoxTransparency.Location = new System.Drawing.Point(560, 76);
            this.textBoxTransparency.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxTransparency.Name = "textBoxTransparency";
            this.textBoxTransparency.Size = new System.Drawing.Size(30, 20);
            this.textBoxTransparency.TabIndex = 29;
            this.textBoxTransparency.Text = "0";
            this.textBoxTransparency.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxTransparency_Validating);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(593, 79);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 13);
            this.label7.TabIndex = 30;
            this.label7.Text = "%";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(305, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 13);
            this.label6.TabIndex = 27;
            this.label6.Text = "Layer transparency:";
            // 
            // panelSize
            // 
            this.panelSize.Controls.Add(this.label2);
            this.panelSize.Controls.Add(this.numericLinethickness);
            this.panelSize.Location = new System.Drawing.Point(8, 74);
            this.panelSize.Margin = new System.Windows.Forms.Padding(2);
            this.panelSize.Name = "panelSize";
            this.panelSize.Size = new System.Drawing.Size(283, 26);
            this.panelSize.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Line thickness:";
            // 
            // numericLinethickness
            // 
            this.numericLinethickness.DecimalPlaces = 2;
            this.numericLinethickness.Location = new System.Drawing.Point(92, 3);
            this.numericLinethickness.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericLinethickness.Name = "numericLinethickness";
            this.numericLinethickness.Size = new System.Drawing.Size(178, 20);
            this.numericLinethickness.TabIndex = 4;
            this.numericLinethickness.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericLinethickness.ValueChanged += new System.EventHandler(this.numericLinethickness_ValueChanged);
            // 
            // panelColor
            // 
            this.panelColor.Controls.Add(this.colorEditSymbol);
            this.panelColor.Controls.Add(this.label1);
            this.panelColor.Location = new System.Drawing.Point(8, 43);
            this.panelColor.Margin = new System.Windows.Forms.Padding(2);
            this.panelColor.Name = "panelColor";
            this.panelColor.Size = new System.Drawing.Size(283, 29);
            this.panelColor.TabIndex = 4;
            // 
            // colorEditSymbol
            // 
            this.colorEditSymbol.EditValue = System.Drawing.Color.Empty;
            this.colorEditSymbol.Location = new System.Drawing.Point(92, 4);
            this.colorEditSymbol.Name = "colorEditSymbol";
            this.colorEditSymbol.Size = new System.Drawing.Size(178, 20);
            this.colorEditSymbol.TabIndex = 5;
            this.colorEditSymbol.EditValueChanged += new System.EventHandler(this.colorEditSymbol_EditValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Symbol color:";
            // 
            // cbArrowPostion
            // 
            this.cbArrowPostion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbArrowPostion.FormattingEnabled = true;
            this.cbArrowPostion.Location = new System.Drawing.Point(427, 46);
            this.cbArrowPostion.Name = "cbArrowPostion";
            this.cbArrowPostion.Size = new System.Drawing.Size(178, 21);
            this.cbArrowPostion.TabIndex = 11;
            this.cbArrowPostion.SelectedIndexChanged += new System.EventHandler(this.cbArrowPostion_SelectedIndexChanged);
            // 
            // checkBoxDrawArrow
            // 
            this.checkBoxDrawArrow.AutoSize = true;
            this.checkBoxDrawArrow.Location = new System.Drawing.Point(427, 18);
            this.checkBoxDrawArrow.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxDrawArrow.Name = "checkBoxDrawArrow";
            this.checkBoxDrawArrow.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDrawArrow.TabIndex = 10;
            this.checkBoxDrawArrow.UseVisualStyleBackColor = true;
            this.checkBoxDrawArrow.CheckedChanged += new System.EventHandler(this.checkBoxDrawArrow_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(305, 51);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Position of arrow:";
            // 
            // cbLineStyle
            // 
            this.cbLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLineStyle.FormattingEnabled = true;
            this.cbLineStyle.Location = new System.Drawing.Point(100, 14);
            this.cbLineStyle.Name = "cbLineStyle";
            this.cbLineStyle.Size = new System.Drawing.Size(178, 21);
            this.cbLineStyle.TabIndex = 7;
            this.cbLineStyle.SelectedIndexChanged += new System.EventHandler(this.cbLineStyle_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(305, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Draw direction arrow:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Line style:";
            // 
            // PolylineSymbolPropControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.symbolSizeControl);
            this.Controls.Add(this.colorPicker);
            this.Controls.Add(this.groupBoxPoint);
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "PolylineSymbolPropControl";
            this.Size = new System.Drawing.Size(1194, 112);
            this.groupBoxPoint.ResumeLayout(false);
            this.groupBoxPoint.PerformLayout();
            this.panelBitmap.ResumeLayout(false);
            this.panelBitmap.PerformLayout();
            this.panelDefaultSize.ResumeLayout(false);
            this.panelDefaultSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDefault)).EndInit();
            this.panelDefaultColor.ResumeLayout(false);
            this.panelDefaultColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.panelSize.ResumeLayout(false);
            this.panelSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericLinethickness)).EndInit();
            this.panelColor.ResumeLayout(false);
            this.panelColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditSymbol.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxPoint;
        private System.Windows.Forms.ComboBox cbArrowPostion;
        private System.Windows.Forms.CheckBox checkBoxDrawArrow;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbLineStyle;
        private DevExpress.XtraEditors.ColorEdit colorEditSymbol;
        private System.Windows.Forms.NumericUpDown numericLinethickness;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelSize;
        private System.Windows.Forms.Panel panelColor;
        private SymbolSizeControl symbolSizeControl;
        private ColorPicker colorPicker;
        private System.Windows.Forms.TrackBar trackBar;
        private System.Windows.Forms.TextBox textBoxTransparency;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panelDefaultSize;
        private System.Windows.Forms.NumericUpDown numericUpDownDefault;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panelDefaultColor;
        private DevExpress.XtraEditors.ColorEdit colorEditDefault;
        private System.Windows.Forms.Label label8;
        private LANNOLOR.MapSuite.UserControls.Symbology.ImageCombobox.ImagedComboBox cmbSymbolName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panelBitmap;
        private System.Windows.Forms.CheckBox cbCustomGraduatedColor;
    }
}
