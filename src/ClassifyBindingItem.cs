/*
 * Binding row that carries a single numeric class break value.
 */
namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    internal class ClassifyBindingItem
    {
        public float BreakValue { get; set; }
    }
}
