using System.Drawing;

namespace LANNOLOR.MapSuite.UserControls.Symbology.Data.Interface.Utility
{
    /// <summary>
    /// The colours a graduated ramp runs between. Two ramps of the same colours are equal, so a
    /// stored ramp selects its entry in ColorRampComboBox.
    /// </summary>
    public class ColorRamp
    {
        public Color FromColor { get; set; }

        public Color ToColor { get; set; }

        public override bool Equals(object obj)
        {
            var other = obj as ColorRamp;
            return other != null && other.FromColor.ToArgb() == FromColor.ToArgb() && other.ToColor.ToArgb() == ToColor.ToArgb();
        }

        public override int GetHashCode()
        {
            return FromColor.ToArgb() ^ ToColor.ToArgb();
        }
    }
}
