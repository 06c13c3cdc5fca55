using System.Drawing;
using Xunit;

namespace LANNOLOR.MapSuite.UserControls.Symbology.Tests
{
    public class ColorConverterTests
    {
        [Fact]
        public void ConvertsRgbToHsvWithHueOn0To255AndBack()
        {
            ColorConverter.HSV cyan = ColorConverter.RGBtoHSV(new ColorConverter.RGB(Color.FromArgb(0, 255, 255)));
            // 180 degrees of hue is 127 on the 0..255 scale.
            Assert.Equal("(127, 255, 255)", cyan.ToString());

            ColorConverter.HSV sample = ColorConverter.RGBtoHSV(new ColorConverter.RGB(64, 128, 192));
            Color back = ColorConverter.HSVtoColor(sample);
            // Each way truncates, so a channel may move a little on the round trip.
            Assert.InRange(back.R, 61, 67);
            Assert.InRange(back.G, 125, 131);
            Assert.InRange(back.B, 189, 195);
        }
    }
}
