/*
 * Row object for a classified style grid. It holds a break value, key, description, preview image
 * and default flag, plus the feature style fixed at construction and exposed read-only.
 */
using System.Drawing;
using LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface;

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    internal class GridBindingItem
    {
        ISymbologyFeatureStyle _basicSymbol;
        public GridBindingItem(ISymbologyFeatureStyle symbol)
        {
            _basicSymbol = symbol;
        }
        public string BreakValue { get; set; }
        public string Key { get; set; }
        public string Description { get; set; }
        public Bitmap Image { get; set; }
        public bool IsDefaultStyle { get; set; }
        public ISymbologyFeatureStyle Symbol
        {
            get { return _basicSymbol; }
        }
    }
}
