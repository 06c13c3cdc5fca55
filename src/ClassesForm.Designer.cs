namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    
    partial class ClassesForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDownNO = new System.Windows.Forms.NumericUpDown();
            this.listViewClassify = new System.Windows.Forms.DataGridView();
            this.bindingSourceBreakValues = new System.Windows.Forms.BindingSource(this.components);
            this.buttonEquidistance = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listViewClassify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceBreakValues)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(58, 271);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(2);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(53, 22);
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(116, 271);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(2);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(53, 22);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 15);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(94, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Number of classes";
            // 
            // numericUpDownNO
            // 
            this.numericUpDownNO.Location = new System.Drawing.Point(111, 11);
            this.numericUpDownNO.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDownNO.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownNO.Name = "numericUpDownNO";
            this.numericUpDownNO.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownNO.TabIndex = 3;
            this.numericUpDownNO.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNO.ValueChanged += new System.EventHandler(this.numericUpDownNO_ValueChanged);
            // 
            // listViewClassify
            // 
            this.listViewClassify.AllowUserToAddRows = false;
            this.listViewClassify.AllowUserToDeleteRows = false;
            this.listViewClassify.AutoGenerateColumns = false;
            this.listViewClassify.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.listViewClassify.DataSource = this.bindingSourceBreakValues;
            this.listViewClassify.Location = new System.Drawing.Point(10, 83);
            this.listViewClassify.Margin = new System.Windows.Forms.Padding(2);
            this.listViewClassify.Name = "listViewClassify";
            this.listViewClassify.RowHeadersVisible = false;
            this.listViewClassify.RowTemplate.Height = 24;
            this.listViewClassify.Size = new System.Drawing.Size(158, 183);
            this.listViewClassify.TabIndex = 9;
            this.listViewClassify.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.listViewClassify_CellMouseDoubleClick);
            this.listViewClassify.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.listViewClassify_DataError);
            // 
            // buttonEquidistance
            // 
            this.buttonEquidistance.Location = new System.Drawing.Point(32, 46);
            this.buttonEquidistance.Margin = new System.Windows.Forms.Padding(2);
            this.buttonEquidistance.Name = "buttonEquidistance";
            this.buttonEquidistance.Size = new System.Drawing.Size(119, 22);
            this.buttonEquidistance.TabIndex = 10;
            this.buttonEquidistance.Text = "Distribute equidistantly";
            this.buttonEquidistance.UseVisualStyleBackColor = true;
            this.buttonEquidistance.Click += new System.EventHandler(this.buttonEquidistance_Click);
            // 
            // ClassesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(178, 297);
            this.Controls.Add(this.buttonEquidistance);
            this.Controls.Add(this.listViewClassify);
            this.Controls.Add(this.numericUpDownNO);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClassesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Classes";
            this.Load += new System.EventHandler(this.ClassesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listViewClassify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceBreakValues)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDownNO;
        private System.Windows.Forms.DataGridView listViewClassify;
        private System.Windows.Forms.BindingSource bindingSourceBreakValues;
        private System.Windows.Forms.Button buttonEquidistance;
    }
}
