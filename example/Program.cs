/*
 * A host's part of the add-layer dialog: it offers the four layer types, shows the dialog and,
 * after OK, prints the chosen type and the values of its settings.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using LANNOLOR.MapSuite.UserControls.Symbology;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface.Utility;

namespace Example
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            using (var form = new AddLayerForm())
            {
                form.SupportedLayerType(CustomerLayerCatogary.FeatureFile, CustomerLayerCatogary.MzChartRaster,
                    CustomerLayerCatogary.Image, CustomerLayerCatogary.ThinkGeoRaster);
                if (form.ShowDialog() != DialogResult.OK)
                {
                    Console.WriteLine("Cancelled.");
                    return;
                }
                Console.WriteLine("Layer type: " + form.CatogaryType);
                object setting = form.SymbologySetting;
                foreach (PropertyInfo property in setting.GetType().GetProperties())
                {
                    object value = property.GetValue(setting, null);
                    var ramp = value as ColorRamp;
                    Console.WriteLine("{0}: {1}", property.Name, ramp != null ? ramp.FromColor + " to " + ramp.ToColor : value);
                }
            }
        }
    }
}
