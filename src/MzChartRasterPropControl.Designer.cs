namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    partial class MzChartRasterPropControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelEsri = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panelCoordinate = new System.Windows.Forms.Panel();
            this.cbZValueUnit = new System.Windows.Forms.ComboBox();
            this.panelDfs2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.numericItemNo = new System.Windows.Forms.NumericUpDown();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.tbFileName = new DevExpress.XtraEditors.TextEdit();
            this.buttonFileName = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbTitle = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEsri.SuspendLayout();
            this.panelDfs2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericItemNo)).BeginInit();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEsri
            // 
            this.panelEsri.Controls.Add(this.label4);
            this.panelEsri.Controls.Add(this.label5);
            this.panelEsri.Controls.Add(this.panelCoordinate);
            this.panelEsri.Controls.Add(this.cbZValueUnit);
            this.panelEsri.Location = new System.Drawing.Point(8, 163);
            this.panelEsri.Name = "panelEsri";
            this.panelEsri.Size = new System.Drawing.Size(435, 34);
            this.panelEsri.TabIndex = 20;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 5);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Coordinate system:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(254, 6);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Z-value unit:";
            // 
            // panelCoordinate
            // 
            this.panelCoordinate.Location = new System.Drawing.Point(102, 3);
            this.panelCoordinate.Name = "panelCoordinate";
            this.panelCoordinate.Size = new System.Drawing.Size(133, 23);
            this.panelCoordinate.TabIndex = 18;
            // 
            // cbZValueUnit
            // 
            this.cbZValueUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZValueUnit.FormattingEnabled = true;
            this.cbZValueUnit.Location = new System.Drawing.Point(332, 5);
            this.cbZValueUnit.Name = "cbZValueUnit";
            this.cbZValueUnit.Size = new System.Drawing.Size(89, 21);
            this.cbZValueUnit.TabIndex = 17;
            this.cbZValueUnit.SelectedIndexChanged += new System.EventHandler(this.cbZValueUnit_SelectedIndexChanged);
            // 
            // panelDfs2
            // 
            this.panelDfs2.Controls.Add(this.label3);
            this.panelDfs2.Controls.Add(this.numericItemNo);
            this.panelDfs2.Location = new System.Drawing.Point(8, 127);
            this.panelDfs2.Name = "panelDfs2";
            this.panelDfs2.Size = new System.Drawing.Size(327, 30);
            this.panelDfs2.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(0, 7);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Item No.:";
            // 
            // numericItemNo
            // 
            this.numericItemNo.Location = new System.Drawing.Point(69, 3);
            this.numericItemNo.Margin = new System.Windows.Forms.Padding(2);
            this.numericItemNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericItemNo.Name = "numericItemNo";
            this.numericItemNo.Size = new System.Drawing.Size(112, 20);
            this.numericItemNo.TabIndex = 13;
            this.numericItemNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericItemNo.ValueChanged += new System.EventHandler(this.numericItemNo_ValueChanged);
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.labelLocation);
            this.groupBox.Controls.Add(this.tbFileName);
            this.groupBox.Controls.Add(this.buttonFileName);
            this.groupBox.Controls.Add(this.label1);
            this.groupBox.Controls.Add(this.tbTitle);
            this.groupBox.Controls.Add(this.label2);
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox.Name = "groupBox";
            this.groupBox.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox.Size = new System.Drawing.Size(487, 122);
            this.groupBox.TabIndex = 12;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Properties";
            // 
            // labelLocation
            // 
            this.labelLocation.Location = new System.Drawing.Point(12, 71);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(356, 15);
            this.labelLocation.TabIndex = 11;
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(80, 44);
            this.tbFileName.Margin = new System.Windows.Forms.Padding(2);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Properties.ReadOnly = true;
            this.tbFileName.Size = new System.Drawing.Size(254, 20);
            this.tbFileName.TabIndex = 4;
            this.tbFileName.TextChanged += new System.EventHandler(this.tbFileName_TextChanged);
            // 
            // buttonFileName
            // 
            this.buttonFileName.Enabled = false;
            this.buttonFileName.Location = new System.Drawing.Point(337, 43);
            this.buttonFileName.Margin = new System.Windows.Forms.Padding(2);
            this.buttonFileName.Name = "buttonFileName";
            this.buttonFileName.Size = new System.Drawing.Size(31, 22);
            this.buttonFileName.TabIndex = 10;
            this.buttonFileName.Text = "...";
            this.buttonFileName.UseVisualStyleBackColor = true;
            this.buttonFileName.Click += new System.EventHandler(this.buttonFileName_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Title:";
            // 
            // tbTitle
            // 
            this.tbTitle.Location = new System.Drawing.Point(80, 17);
            this.tbTitle.Margin = new System.Windows.Forms.Padding(2);
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.Size = new System.Drawing.Size(254, 20);
            this.tbTitle.TabIndex = 2;
            this.tbTitle.TextChanged += new System.EventHandler(this.tbTitle_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "File name:";
            // 
            // MzChartRasterPropControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEsri);
            this.Controls.Add(this.panelDfs2);
            this.Controls.Add(this.groupBox);
            this.Name = "MzChartRasterPropControl";
            this.Size = new System.Drawing.Size(494, 204);
            this.panelEsri.ResumeLayout(false);
            this.panelEsri.PerformLayout();
            this.panelDfs2.ResumeLayout(false);
            this.panelDfs2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericItemNo)).EndInit();
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.NumericUpDown numericItemNo;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.TextEdit tbFileName;
        private System.Windows.Forms.Button buttonFileName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel panelCoordinate;
        private System.Windows.Forms.ComboBox cbZValueUnit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelDfs2;
        private System.Windows.Forms.Panel panelEsri;
        private System.Windows.Forms.Label labelLocation;
    }
}
