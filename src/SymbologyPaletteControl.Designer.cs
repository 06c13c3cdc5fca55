namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    partial class SymbologyPaletteControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymbologyPaletteControl));
            this.groupBoxSymbology = new System.Windows.Forms.GroupBox();
            this.bnPalette = new System.Windows.Forms.Button();
            this.labelPercentage = new System.Windows.Forms.Label();
            this.textBoxTrans = new System.Windows.Forms.TextBox();
            this.labelTrans = new System.Windows.Forms.Label();
            this.dataGVColorPalette = new System.Windows.Forms.DataGridView();
            this.z1ColorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.z1ValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceZColor = new System.Windows.Forms.BindingSource(this.components);
            this.comboPaletteShowOption = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBoxVisble = new System.Windows.Forms.CheckBox();
            this.muPalette = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miNewPalette = new System.Windows.Forms.ToolStripMenuItem();
            this.miEditPalette = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpenPalette = new System.Windows.Forms.ToolStripMenuItem();
            this.miSavePalette = new System.Windows.Forms.ToolStripMenuItem();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxSymbology.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGVColorPalette)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceZColor)).BeginInit();
            this.muPalette.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxSymbology
            // 
            resources.ApplyResources(this.groupBoxSymbology, "groupBoxSymbology");
            this.groupBoxSymbology.Controls.Add(this.bnPalette);
            this.groupBoxSymbology.Controls.Add(this.labelPercentage);
            this.groupBoxSymbology.Controls.Add(this.textBoxTrans);
            this.groupBoxSymbology.Controls.Add(this.labelTrans);
            this.groupBoxSymbology.Controls.Add(this.dataGVColorPalette);
            this.groupBoxSymbology.Controls.Add(this.comboPaletteShowOption);
            this.groupBoxSymbology.Controls.Add(this.label1);
            this.groupBoxSymbology.Controls.Add(this.checkBoxVisble);
            this.groupBoxSymbology.Name = "groupBoxSymbology";
            this.groupBoxSymbology.TabStop = false;
            // 
            // bnPalette
            // 
            resources.ApplyResources(this.bnPalette, "bnPalette");
            this.bnPalette.Name = "bnPalette";
            this.bnPalette.UseVisualStyleBackColor = true;
            this.bnPalette.Click += new System.EventHandler(this.bnPalette_Click);
            // 
            // labelPercentage
            // 
            resources.ApplyResources(this.labelPercentage, "labelPercentage");
            this.labelPercentage.Name = "labelPercentage";
            // 
            // textBoxTrans
            // 
            resources.ApplyResources(this.textBoxTrans, "textBoxTrans");
            this.textBoxTrans.Name = "textBoxTrans";
            this.textBoxTrans.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxTrans_Validating);
            this.textBoxTrans.Validated += new System.EventHandler(this.textBoxTrans_Validated);
            // 
            // labelTrans
            // 
            resources.ApplyResources(this.labelTrans, "labelTrans");
            this.labelTrans.Name = "labelTrans";
            // 
            // dataGVColorPalette
            // 
            this.dataGVColorPalette.AllowUserToAddRows = false;
            resources.ApplyResources(this.dataGVColorPalette, "dataGVColorPalette");
            this.dataGVColorPalette.AutoGenerateColumns = false;
            this.dataGVColorPalette.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGVColorPalette.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.z1ColorDataGridViewTextBoxColumn,
            this.z1ValueDataGridViewTextBoxColumn});
            this.dataGVColorPalette.DataSource = this.bindingSourceZColor;
            this.dataGVColorPalette.Name = "dataGVColorPalette";
            this.dataGVColorPalette.ReadOnly = true;
            this.dataGVColorPalette.RowTemplate.Height = 18;
            this.dataGVColorPalette.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGVColorPalette_CellBeginEdit);
            this.dataGVColorPalette.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGVColorPalette_CellFormatting);
            // 
            // z1ColorDataGridViewTextBoxColumn
            // 
            resources.ApplyResources(this.z1ColorDataGridViewTextBoxColumn, "z1ColorDataGridViewTextBoxColumn");
            this.z1ColorDataGridViewTextBoxColumn.Name = "z1ColorDataGridViewTextBoxColumn";
            this.z1ColorDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // z1ValueDataGridViewTextBoxColumn
            // 
            this.z1ValueDataGridViewTextBoxColumn.DataPropertyName = "Z1Value";
            resources.ApplyResources(this.z1ValueDataGridViewTextBoxColumn, "z1ValueDataGridViewTextBoxColumn");
            this.z1ValueDataGridViewTextBoxColumn.Name = "z1ValueDataGridViewTextBoxColumn";
            this.z1ValueDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // comboPaletteShowOption
            // 
            resources.ApplyResources(this.comboPaletteShowOption, "comboPaletteShowOption");
            this.comboPaletteShowOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPaletteShowOption.FormattingEnabled = true;
            this.comboPaletteShowOption.Items.AddRange(new object[] {
            resources.GetString("comboPaletteShowOption.Items"),
            resources.GetString("comboPaletteShowOption.Items1")});
            this.comboPaletteShowOption.Name = "comboPaletteShowOption";
            this.comboPaletteShowOption.SelectedIndexChanged += new System.EventHandler(this.comboPaletteShowOption_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // checkBoxVisble
            // 
            resources.ApplyResources(this.checkBoxVisble, "checkBoxVisble");
            this.checkBoxVisble.Name = "checkBoxVisble";
            this.checkBoxVisble.UseVisualStyleBackColor = true;
            this.checkBoxVisble.CheckedChanged += new System.EventHandler(this.checkBoxVisble_CheckedChanged);
            // 
            // muPalette
            // 
            this.muPalette.ImageScalingSize = new System.Drawing.Size(17, 17);
            this.muPalette.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNewPalette,
            this.miEditPalette,
            this.miOpenPalette,
            this.miSavePalette});
            this.muPalette.Name = "muPalette";
            resources.ApplyResources(this.muPalette, "muPalette");
            this.muPalette.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.muPalette_ItemClicked);
            // 
            // miNewPalette
            // 
            this.miNewPalette.Name = "miNewPalette";
            resources.ApplyResources(this.miNewPalette, "miNewPalette");
            // 
            // miEditPalette
            // 
            this.miEditPalette.Name = "miEditPalette";
            resources.ApplyResources(this.miEditPalette, "miEditPalette");
            // 
            // miOpenPalette
            // 
            this.miOpenPalette.Name = "miOpenPalette";
            resources.ApplyResources(this.miOpenPalette, "miOpenPalette");
            // 
            // miSavePalette
            // 
            this.miSavePalette.Name = "miSavePalette";
            resources.ApplyResources(this.miSavePalette, "miSavePalette");
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // SymbologyPaletteControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxSymbology);
            this.Name = "SymbologyPaletteControl";
            this.groupBoxSymbology.ResumeLayout(false);
            this.groupBoxSymbology.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGVColorPalette)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceZColor)).EndInit();
            this.muPalette.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxSymbology;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxVisble;
        private System.Windows.Forms.DataGridView dataGVColorPalette;
        private System.Windows.Forms.ComboBox comboPaletteShowOption;
        private System.Windows.Forms.BindingSource bindingSourceZColor;
        private System.Windows.Forms.Label labelPercentage;
        private System.Windows.Forms.TextBox textBoxTrans;
        private System.Windows.Forms.Label labelTrans;
        private System.Windows.Forms.Button bnPalette;
        private System.Windows.Forms.ContextMenuStrip muPalette;
        private System.Windows.Forms.ToolStripMenuItem miNewPalette;
        private System.Windows.Forms.ToolStripMenuItem miEditPalette;
        private System.Windows.Forms.ToolStripMenuItem miOpenPalette;
        private System.Windows.Forms.ToolStripMenuItem miSavePalette;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.DataGridViewTextBoxColumn z1ColorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn z1ValueDataGridViewTextBoxColumn;
    }
}
