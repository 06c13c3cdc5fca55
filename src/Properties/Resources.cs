using System.Resources;

namespace LANNOLOR.MapSuite.UserControls.Symbology.Properties
{
    /// <summary>
    /// The strings of Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager resourceManager =
            new ResourceManager("LANNOLOR.MapSuite.UserControls.Symbology.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// Shown when no file is chosen for a new layer.
        /// </summary>
        internal static string Custom_LayerName_Empty
        {
            get { return resourceManager.GetString("Custom_LayerName_Empty"); }
        }

        /// <summary>
        /// Shown when a text raster has no Z-value unit.
        /// </summary>
        internal static string Esri_Symbol_Unit_Empty
        {
            get { return resourceManager.GetString("Esri_Symbol_Unit_Empty"); }
        }
    }
}
