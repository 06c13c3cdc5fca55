/*
 * User control that shows a color ramp choice and an invert flag and keeps both in step with a
 * graduated-color settings object. SetDataToUI pushes the stored ramp and flag into the controls,
 * and each user change goes back through ControlChanged together with the name of the changed
 * property.
 */
using System;
using System.Linq;
using System.Windows.Forms;
namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    /// <summary>
    /// A control for selecting a color ramp from a drop-down list
    /// with a live preview, and for inverting it.
    /// </summary>
    internal partial class ColorPicker : SymbologyUIControlBase
    {
        public ColorPicker()
        {
            InitializeComponent();
        }

        #region Private Methodes

        private void checkBoxInvert_CheckedChanged(object sender, EventArgs e)
        {
            // The settings object is cast inside the callback, so it must implement
            // ISymbologyGraduatedColorSpecific whenever the box is toggled.
            ControlChanged(() => (this.SymbologyProperty as Data.Interface.ISymbologyGraduatedColorSpecific).Invert = checkBoxInvert.Checked, "Invert");
        }

        private void colorRampComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ControlChanged(() =>
            {
                var ramp = this.colorRampComboBox.SelectedItem as Data.Interface.Utility.ColorRamp;
                // A null selection leaves the stored ramp unchanged.
                if (ramp != null)
                {
                    (this.SymbologyProperty as Data.Interface.ISymbologyGraduatedColorSpecific).ColorRamp = ramp;
                }
            }, "ColorRamp");
        }
        #endregion

        #region AbstractSymbolUIBase

        public override bool Validation(out string msg)
        {
            msg = string.Empty;
            // Any ramp and flag combination is accepted.
            return true;
        }

        #endregion

        #region SymbologyUIControlBase

        protected override void SetDataToUI(Data.Interface.ISymbologyUIControlData uiData)
        {
            var uiDataSpecific = uiData as Data.Interface.ISymbologyGraduatedColorSpecific;
            if (uiDataSpecific == null)
            {
                // Settings of any other kind are refused with an exception instead of being shown.
                throw new Exception("UI data error.");
            }

            colorRampComboBox.SelectedItem = uiDataSpecific.ColorRamp;
            checkBoxInvert.Checked = uiDataSpecific.Invert;
        }


        #endregion
    }
}
