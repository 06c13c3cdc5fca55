/*
 * The add-layer dialog's panel for a feature-file layer: a title, and a file name chosen with the
 * browse button. OK is refused until a file is chosen. ImagePropControl and RasterColorControl
 * are the same panel for their kinds of file.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;
using LANNOLOR.MapSuite.UserControls.Symbology.MockupData;
using LANNOLOR.MapSuite.UserControls.Symbology.Properties;

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    /// <summary>
    /// Shows a layer's title and file name and writes each edit back into the
    /// FeatureFileLayerSymbologyData it was given. The image and colour-ramp raster panels reuse
    /// this panel and change only FileFilter.
    /// </summary>
    public class FeatureLayerFilePropControl : SymbologyUIControlBase
    {
        private GroupBox groupBox;
        private Label label1;
        private TextBox tbTitle;
        private Label label2;
        private DevExpress.XtraEditors.TextEdit tbFileName;
        private Button buttonFileName;

        public FeatureLayerFilePropControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The files the browse button offers.
        /// </summary>
        protected virtual string FileFilter
        {
            // A file dialog filter is a description and a pattern joined by a bar. The image and
            // raster panels override it with their own extensions.
            get { return @"Shape files (*.shp)|*.shp"; }
        }

        /// <summary>
        /// Enable filename open.
        /// </summary>
        [Browsable(false)]
        public bool EnableFileNameBtn
        {
            // The file box is read-only, and only SetDataToUI or the button fill it, so hiding the
            // button leaves the file name fixed.
            get { return buttonFileName.Visible; }
            set { buttonFileName.Visible = value; }
        }

        /// <summary>
        /// Throws for data that is not a layer file's.
        /// </summary>
        protected override void SetDataToUI(ISymbologyUIControlData uiData)
        {
            // The raster and image data classes derive from FeatureFileLayerSymbologyData, so they
            // pass this cast; null data also throws.
            var layerData = uiData as FeatureFileLayerSymbologyData;
            if (layerData == null)
                throw new Exception("UI data error.");

            tbTitle.Text = layerData.Title;
            tbFileName.Text = layerData.FileName;
            tbFileName.ToolTip = layerData.FileName;
        }

        /// <summary>
        /// The cast holds for every data class that derives from FeatureFileLayerSymbologyData, so
        /// one handler serves all three panels.
        /// </summary>
        private void tbTitle_TextChanged(object sender, EventArgs e)
        {
            ControlChanged(() =>
            {
                (SymbologyProperty as FeatureFileLayerSymbologyData).Title = tbTitle.Text;
            }, "Title");
        }

        private void tbFileName_TextChanged(object sender, EventArgs e)
        {
            ControlChanged(() =>
            {
                (SymbologyProperty as FeatureFileLayerSymbologyData).FileName = tbFileName.Text;
            }, "FileName");
        }

        private void buttonFileName_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog
                                                {
                                                    Multiselect = false,
                                                    CheckFileExists = true,
                                                    RestoreDirectory = true,
                                                    Filter = FileFilter
                                                };
            // Setting the text raises tbFileName_TextChanged, which is how a browsed file reaches
            // the data's FileName; on Cancel nothing changes.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                tbFileName.Text = openFileDialog.FileName;
                tbFileName.ToolTip = openFileDialog.FileName;
            }
        }

        public override bool Validation(out string msg)
        {
            // Checks the text box, not the data object, so an empty file name is refused before
            // the base checks run.
            if (string.IsNullOrEmpty(tbFileName.Text))
            {
                msg = Resources.Custom_LayerName_Empty;
                return false;
            }
            return base.Validation(out msg);
        }

        private void InitializeComponent()
        {
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbTitle = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbFileName = new DevExpress.XtraEditors.TextEdit();
            this.buttonFileName = new System.Windows.Forms.Button();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.label1);
            this.groupBox.Controls.Add(this.tbTitle);
            this.groupBox.Controls.Add(this.label2);
            this.groupBox.Controls.Add(this.tbFileName);
            this.groupBox.Controls.Add(this.buttonFileName);
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(487, 76);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Properties";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Title:";
            // 
            // tbTitle
            // 
            this.tbTitle.Location = new System.Drawing.Point(80, 17);
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.Size = new System.Drawing.Size(254, 20);
            this.tbTitle.TabIndex = 2;
            this.tbTitle.TextChanged += new System.EventHandler(this.tbTitle_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "File name:";
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(80, 44);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Properties.ReadOnly = true;
            this.tbFileName.Size = new System.Drawing.Size(254, 20);
            this.tbFileName.TabIndex = 4;
            this.tbFileName.TextChanged += new System.EventHandler(this.tbFileName_TextChanged);
            // 
            // buttonFileName
            // 
            this.buttonFileName.Location = new System.Drawing.Point(337, 43);
            this.buttonFileName.Name = "buttonFileName";
            this.buttonFileName.Size = new System.Drawing.Size(31, 22);
            this.buttonFileName.TabIndex = 5;
            this.buttonFileName.Text = "...";
            this.buttonFileName.UseVisualStyleBackColor = true;
            this.buttonFileName.Click += new System.EventHandler(this.buttonFileName_Click);
            // 
            // FeatureLayerFilePropControl
            // 
            this.Controls.Add(this.groupBox);
            this.Name = "FeatureLayerFilePropControl";
            this.Size = new System.Drawing.Size(494, 80);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
