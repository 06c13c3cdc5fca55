using System.ComponentModel;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;

namespace LANNOLOR.MapSuite.UserControls.Symbology.Customized
{
    /// <summary>
    /// The add-layer dialog's panel for a raster drawn along a colour ramp: the layer file's panel
    /// with a ColorPicker for the ramp below it.
    /// </summary>
    public class RasterColorControl : FeatureLayerFilePropControl
    {
        private ColorPicker colorPicker;

        public RasterColorControl()
        {
            this.colorPicker = new ColorPicker();
            this.colorPicker.Location = new System.Drawing.Point(10, 82);
            this.colorPicker.Name = "colorPicker";
            this.colorPicker.SymbologyPropertyChanged += new System.EventHandler<PropertyChangedEventArgs>(this.colorPicker_SymbologyPropertyChanged);
            this.Controls.Add(this.colorPicker);
        }

        protected override string FileFilter
        {
            get { return @"Raster files (*.tif;*.asc)|*.tif;*.asc"; }
        }

        protected override void SetDataToUI(ISymbologyUIControlData uiData)
        {
            base.SetDataToUI(uiData);
            colorPicker.SymbologyProperty = uiData as ISymbologyGraduatedColorSpecific;
        }

        private void colorPicker_SymbologyPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The ramp is already written by the picker; this only reports it.
            ControlChanged(null, e.PropertyName);
        }
    }
}
