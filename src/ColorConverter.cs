/*
 * Converts colors between RGB and HSV, storing every HSV component, hue included, on a 0 to 255
 * scale rather than in degrees and fractions. The integer and Color overloads all route through
 * HSVtoRGB(HSV), and RGBtoHSV does the reverse mapping; fractional results are truncated when cast
 * back to int.
 */
using System;
using System.Linq;
using System.Drawing;

namespace LANNOLOR.MapSuite.UserControls.Symbology
{
    public class ColorConverter
    {
        public struct RGB
        {
            public int Red;
            public int Green;
            public int Blue;

            public RGB(int R, int G, int B)
            {
                this.Red = R;
                this.Green = G;
                this.Blue = B;
            }

            public RGB(Color color)
            {
                this.Red = color.R;
                this.Green = color.G;
                this.Blue = color.B;
            }

            public override string ToString()
            {
                return String.Format("({0}, {1}, {2})", Red, Green, Blue);
            }
        }
        public struct HSV
        {
            public int Hue;
            public int Saturation;
            public int value;

            public HSV(int H, int S, int V)
            {
                this.Hue = H;
                this.Saturation = S;
                this.value = V;
            }

            public override string ToString()
            {
                return String.Format("({0}, {1}, {2})", Hue, Saturation, value);
            }

        }

        public static RGB HSVtoRGB(int H, int S, int V)
        {
            return HSVtoRGB(new HSV(H, S, V));
        }

        public static Color HSVtoColor(HSV hsv)
        {
            RGB rgb = HSVtoRGB(hsv);

            return System.Drawing.Color.FromArgb(rgb.Red, rgb.Green, rgb.Blue);
        }

        public static Color HSVtoColor(int H, int S, int V)
        {
            return HSVtoColor(new HSV(H, S, V));
        }


        public static RGB HSVtoRGB(HSV HSV)
        {
            double R, G, B;
            R = G = B = 0;

            // Hue 0 to 255 is mapped onto 0 to 360 degrees and wrapped, so 255 lands on 0 and
            // gives the same hue as 0.
            double H = (HSV.Hue / 255.0) * 360.0 % 360.0;
            double S = HSV.Saturation / 255.0;
            double V = HSV.value / 255.0;
            // With no saturation the result is a grey whose three channels all equal the value.
            if (S == 0)
            {
                R = V;
                G = V;
                B = V;
            }
            else
            {
                double HTemp = H / 60;
                int I = (int)Math.Floor(HTemp);
                double F = HTemp - I;
                double M = V * (1 - S);
                double N = V * (1 - S * F);
                double K = V * (1 - S * (1 - F));

                switch (I)
                {
                    case 0:
                        R = V;
                        G = K;
                        B = M;
                        break;
                    case 1:
                        R = N;
                        G = V;
                        B = M;
                        break;
                    case 2:
                        R = M;
                        G = V;
                        B = K;
                        break;
                    case 3:
                        R = M;
                        G = N;
                        B = V;
                        break;
                    case 4:
                        R = K;
                        G = M;
                        B = V;
                        break;
                    case 5:
                        R = V;
                        G = M;
                        B = N;
                        break;
                }
            }
            // Truncation, not rounding, brings the 0 to 1 channels back to 0 to 255.
            return new RGB((int)(R * 255), (int)(G * 255), (int)(B * 255));
        }

        public static HSV RGBtoHSV(RGB RGB)
        {
            double h, s = 0.0, v = 0.0;
            double R = RGB.Red / 255.0;
            double G = RGB.Green / 255.0;
            double B = RGB.Blue / 255.0;
            double min = Math.Min(Math.Min(R, G), B);
            double max = Math.Max(Math.Max(R, G), B);
            double delta;

            v = max;
            delta = max - min;
            // Black and greys have no defined hue, so hue and saturation are set to 0.
            if (max == 0 || delta == 0)
            {
                s = 0;
                h = 0;
            }
            else
            {
                s = delta / max;
                // Hue is measured in sector units from the largest channel, then turned into
                // degrees below; for (0, 0, 255) blue is largest, h is 4, that is 240 degrees,
                // stored as 170 with saturation and value 255.
                if (R == max)
                    h = (G - B) / delta;
                else if (G == max)
                    h = 2 + (B - R) / delta;
                else
                    h = 4 + (R - G) / delta;
            }
            h *= 60;
            // A negative hue from the red sector is moved into 0 to 360 before scaling to 0 to
            // 255.
            if (h < 0)
                h += 360;
            return new HSV((int)(h / 360 * 255), (int)(s * 255), (int)(v * 255));
        }
    }
}
