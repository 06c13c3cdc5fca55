/*
 * Edits the two ends of a graduated size range with two numeric boxes. SetDataToUI loads both
 * boxes from the given range data. Each box's ValueChanged handler converts its decimal back to
 * float and writes only its own end through ControlChanged, naming the property it changed.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    /// <summary>
    /// Edits the graduated size range (from, to) of the point and polyline editors, the way
    /// ColorPicker edits the ramp.
    /// </summary>
    internal class SymbolSizeControl : SymbologyUIControlBase
    {
        private Label label1;
        private NumericUpDown numericSizeFrom;
        private Label label2;
        private NumericUpDown numericSizeTo;

        public SymbolSizeControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Throws for data that is not a graduated size range.
        /// </summary>
        protected override void SetDataToUI(ISymbologyUIControlData uiData)
        {
            var sizeRange = uiData as ISymbologyGraduatedSizeSpecific;
            if (sizeRange == null)
            {
                throw new Exception("UI data error.");
            }
            // Neither box sets Minimum or Maximum, so the NumericUpDown defaults of 0 to 100
            // apply, and a stored size outside them makes this assignment throw.
            numericSizeFrom.Value = Convert.ToDecimal(sizeRange.SizeFrom, CultureInfo.CurrentCulture);
            numericSizeTo.Value = Convert.ToDecimal(sizeRange.SizeTo, CultureInfo.CurrentCulture);
        }

        private void numericSizeFrom_ValueChanged(object sender, EventArgs e)
        {
            // The box's decimal becomes a float here, so 2.5 in the box stores 2.5f as SizeFrom;
            // SizeTo is written only by its own box.
            ControlChanged(() => (SymbologyProperty as ISymbologyGraduatedSizeSpecific).SizeFrom = Convert.ToSingle(numericSizeFrom.Value, CultureInfo.CurrentCulture), "SizeFrom");
        }

        private void numericSizeTo_ValueChanged(object sender, EventArgs e)
        {
            ControlChanged(() => (SymbologyProperty as ISymbologyGraduatedSizeSpecific).SizeTo = Convert.ToSingle(numericSizeTo.Value, CultureInfo.CurrentCulture), "SizeTo");
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.numericSizeFrom = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numericSizeTo = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericSizeFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSizeTo)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Size range";
            // 
            // numericSizeFrom
            // 
            this.numericSizeFrom.DecimalPlaces = 2;
            this.numericSizeFrom.Location = new System.Drawing.Point(92, 3);
            this.numericSizeFrom.Name = "numericSizeFrom";
            this.numericSizeFrom.Size = new System.Drawing.Size(70, 20);
            this.numericSizeFrom.TabIndex = 1;
            this.numericSizeFrom.ValueChanged += new System.EventHandler(this.numericSizeFrom_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(168, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "to";
            // 
            // numericSizeTo
            // 
            this.numericSizeTo.DecimalPlaces = 2;
            this.numericSizeTo.Location = new System.Drawing.Point(190, 3);
            this.numericSizeTo.Name = "numericSizeTo";
            this.numericSizeTo.Size = new System.Drawing.Size(70, 20);
            this.numericSizeTo.TabIndex = 3;
            this.numericSizeTo.ValueChanged += new System.EventHandler(this.numericSizeTo_ValueChanged);
            // 
            // SymbolSizeControl
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numericSizeFrom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericSizeTo);
            this.Name = "SymbolSizeControl";
            this.Size = new System.Drawing.Size(283, 27);
            ((System.ComponentModel.ISupportInitialize)(this.numericSizeFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericSizeTo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
