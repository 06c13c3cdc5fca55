namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    partial class ColorPicker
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxInvert = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.colorRampComboBox = new LANNOLOR.MapSuite.UserControls.Symbology.ColorRampComboBox();
            this.SuspendLayout();
            // 
            // checkBoxInvert
            // 
            this.checkBoxInvert.AutoSize = true;
            this.checkBoxInvert.Location = new System.Drawing.Point(221, 4);
            this.checkBoxInvert.Margin = new System.Windows.Forms.Padding(2);
            this.checkBoxInvert.Name = "checkBoxInvert";
            this.checkBoxInvert.Size = new System.Drawing.Size(53, 17);
            this.checkBoxInvert.TabIndex = 8;
            this.checkBoxInvert.Text = "Invert";
            this.checkBoxInvert.UseVisualStyleBackColor = true;
            this.checkBoxInvert.CheckedChanged += new System.EventHandler(this.checkBoxInvert_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 5);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Color ramp";
            // 
            // colorRampComboBox
            // 
            this.colorRampComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.colorRampComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorRampComboBox.FormattingEnabled = true;
            this.colorRampComboBox.ItemHeight = 16;
            this.colorRampComboBox.Location = new System.Drawing.Point(90, 2);
            this.colorRampComboBox.Margin = new System.Windows.Forms.Padding(2);
            this.colorRampComboBox.Name = "colorRampComboBox";
            this.colorRampComboBox.Size = new System.Drawing.Size(119, 22);
            this.colorRampComboBox.TabIndex = 9;
            this.colorRampComboBox.SelectedIndexChanged += new System.EventHandler(this.colorRampComboBox_SelectedIndexChanged);
            // 
            // ColorPicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.colorRampComboBox);
            this.Controls.Add(this.checkBoxInvert);
            this.Controls.Add(this.label1);
            this.Margin = new System.Windows.Forms.Padding(3);
            this.Name = "ColorPicker";
            this.Size = new System.Drawing.Size(282, 25);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label1;
        private ColorRampComboBox colorRampComboBox;
        private System.Windows.Forms.CheckBox checkBoxInvert;

    }
}
