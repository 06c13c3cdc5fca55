namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    /// <summary>
    /// The add-layer dialog's panel for an image layer.
    /// </summary>
    public class ImagePropControl : FeatureLayerFilePropControl
    {
        protected override string FileFilter
        {
            get { return @"Image files (*.bmp;*.jpg;*.png;*.tif)|*.bmp;*.jpg;*.png;*.tif"; }
        }
    }
}
