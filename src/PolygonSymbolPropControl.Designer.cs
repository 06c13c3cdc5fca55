namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    partial class PolygonSymbolPropControl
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.colorPicker = new ColorPicker();
            this.groupBoxPoint = new System.Windows.Forms.GroupBox();
            this.cbCustomGraduatedColor = new System.Windows.Forms.CheckBox();
            this.panelDefaultColor = new System.Windows.Forms.Panel();
            this.colorEditDefault = new DevExpress.XtraEditors.ColorEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.panelColor = new System.Windows.Forms.Panel();
            this.colorEditFill = new DevExpress.XtraEditors.ColorEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.textBoxTransparency = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.colorEditOutline = new DevExpress.XtraEditors.ColorEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.cbOutlineStyle = new System.Windows.Forms.ComboBox();
            this.numericLinethickness = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBoxPoint.SuspendLayout();
            this.panelDefaultColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditDefault.Properties)).BeginInit();
            this.panelColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditFill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditOutline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLinethickness)).BeginInit();
            this.SuspendLayout();
            // 
            // colorPicker
            // 
            this.colorPicker.BindingMode = true;
            this.colorPicker.Location = new System.Drawing.Point(9, 107);
            this.colorPicker.Margin = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.colorPicker.Name = "colorPicker";
            this.colorPicker.Size = new System.Drawing.Size(276, 24);
            this.colorPicker.TabIndex = 4;
            this.colorPicker.Visible = false;
            this.colorPicker.SymbologyPropertyChanged += new System.EventHandler<System.ComponentModel.PropertyChangedEventArgs>(this.colorPicker_SymbologyPropertyChanged);
            // 
            // groupBoxPoint
            // 
            this.groupBoxPoint.Controls.Add(this.cbCustomGraduatedColor);
            this.groupBoxPoint.Controls.Add(this.panelDefaultColor);
            this.groupBoxPoint.Controls.Add(this.panelColor);
            this.groupBoxPoint.Controls.Add(this.trackBar);
            this.groupBoxPoint.Controls.Add(this.textBoxTransparency);
            this.groupBoxPoint.Controls.Add(this.label7);
            this.groupBoxPoint.Controls.Add(this.label6);
            this.groupBoxPoint.Controls.Add(this.colorEditOutline);
            this.groupBoxPoint.Controls.Add(this.label4);
            this.groupBoxPoint.Controls.Add(this.cbOutlineStyle);
            this.groupBoxPoint.Controls.Add(this.numericLinethickness);
            this.groupBoxPoint.Controls.Add(this.label3);
            this.groupBoxPoint.Controls.Add(this.label2);
            this.groupBoxPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPoint.Location = new System.Drawing.Point(0, 0);
            this.groupBoxPoint.Name = "groupBoxPoint";
            this.groupBoxPoint.Size = new System.Drawing.Size(901, 115);
            this.groupBoxPoint.TabIndex = 3;
            this.groupBoxPoint.TabStop = false;
            // 
            // cbCustomGraduatedColor
            // 
            this.cbCustomGraduatedColor.AutoSize = true;
            this.cbCustomGraduatedColor.Location = new System.Drawing.Point(302, 76);
            this.cbCustomGraduatedColor.Name = "cbCustomGraduatedColor";
            this.cbCustomGraduatedColor.Size = new System.Drawing.Size(108, 17);
            this.cbCustomGraduatedColor.TabIndex = 31;
            this.cbCustomGraduatedColor.Text = "Use custom color";
            this.cbCustomGraduatedColor.UseVisualStyleBackColor = true;
            this.cbCustomGraduatedColor.Visible = false;
            this.cbCustomGraduatedColor.CheckedChanged += new System.EventHandler(this.cbCustomGraduatedColor_CheckedChanged);
            // 
            // panelDefaultColor
            // 
            this.panelDefaultColor.Controls.Add(this.colorEditDefault);
            this.panelDefaultColor.Controls.Add(this.label8);
            this.panelDefaultColor.Location = new System.Drawing.Point(612, 44);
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
            // panelColor
            // 
            this.panelColor.Controls.Add(this.colorEditFill);
            this.panelColor.Controls.Add(this.label1);
            this.panelColor.Location = new System.Drawing.Point(9, 44);
            this.panelColor.Margin = new System.Windows.Forms.Padding(2);
            this.panelColor.Name = "panelColor";
            this.panelColor.Size = new System.Drawing.Size(273, 24);
            this.panelColor.TabIndex = 5;
            // 
            // colorEditFill
            // 
            this.colorEditFill.EditValue = System.Drawing.Color.Empty;
            this.colorEditFill.Location = new System.Drawing.Point(88, 2);
            this.colorEditFill.Name = "colorEditFill";
            this.colorEditFill.Size = new System.Drawing.Size(178, 20);
            this.colorEditFill.TabIndex = 5;
            this.colorEditFill.EditValueChanged += new System.EventHandler(this.colorEditFill_EditValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(-1, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Fill color:";
            // 
            // trackBar
            // 
            this.trackBar.AutoSize = false;
            this.trackBar.Location = new System.Drawing.Point(406, 49);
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
            this.textBoxTransparency.Location = new System.Drawing.Point(547, 48);
            this.textBoxTransparency.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxTransparency.Name = "textBoxTransparency";
            this.textBoxTransparency.Size = new System.Drawing.Size(32, 20);
            this.textBoxTransparency.TabIndex = 29;
            this.textBoxTransparency.Text = "0";
            this.textBoxTransparency.Validated += new System.EventHandler(this.tbTransparency_Validated);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(581, 50);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 13);
            this.label7.TabIndex = 30;
            this.label7.Text = "%";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(300, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 13);
            this.label6.TabIndex = 27;
            this.label6.Text = "Layer transparency:";
            // 
            // colorEditOutline
            // 
            this.colorEditOutline.EditValue = System.Drawing.Color.Empty;
            this.colorEditOutline.Location = new System.Drawing.Point(97, 73);
            this.colorEditOutline.Name = "colorEditOutline";
            this.colorEditOutline.Size = new System.Drawing.Size(178, 20);
            this.colorEditOutline.TabIndex = 11;
            this.colorEditOutline.EditValueChanged += new System.EventHandler(this.colorEditOutline_EditValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Outline color:";
            // 
            // cbOutlineStyle
            // 
            this.cbOutlineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutlineStyle.FormattingEnabled = true;
            this.cbOutlineStyle.Location = new System.Drawing.Point(97, 15);
            this.cbOutlineStyle.Name = "cbOutlineStyle";
            this.cbOutlineStyle.Size = new System.Drawing.Size(178, 21);
            this.cbOutlineStyle.TabIndex = 7;
            this.cbOutlineStyle.SelectedIndexChanged += new System.EventHandler(this.cbOutlineStyle_SelectedIndexChanged);
            // 
            // numericLinethickness
            // 
            this.numericLinethickness.DecimalPlaces = 2;
            this.numericLinethickness.Location = new System.Drawing.Point(406, 15);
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
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Outline style:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(300, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Line thickness:";
            // 
            // PolygonSymbolPropControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.colorPicker);
            this.Controls.Add(this.groupBoxPoint);
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "PolygonSymbolPropControl";
            this.Size = new System.Drawing.Size(901, 115);
            this.groupBoxPoint.ResumeLayout(false);
            this.groupBoxPoint.PerformLayout();
            this.panelDefaultColor.ResumeLayout(false);
            this.panelDefaultColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditDefault.Properties)).EndInit();
            this.panelColor.ResumeLayout(false);
            this.panelColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditFill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditOutline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLinethickness)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxPoint;
        private DevExpress.XtraEditors.ColorEdit colorEditOutline;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbOutlineStyle;
        private DevExpress.XtraEditors.ColorEdit colorEditFill;
        private System.Windows.Forms.NumericUpDown numericLinethickness;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar trackBar;
        private System.Windows.Forms.TextBox textBoxTransparency;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panelColor;
        private ColorPicker colorPicker;
        private System.Windows.Forms.Panel panelDefaultColor;
        private DevExpress.XtraEditors.ColorEdit colorEditDefault;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox cbCustomGraduatedColor;
    }
}
