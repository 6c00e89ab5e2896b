/*
 * Mutable RGBA byte holder that converts to and from System.Drawing.Color and can be built from
 * hue, saturation and lightness given as fractions from 0 to 1. The H, S and L properties read
 * those values back through Color.
 */
using System;
using System.Drawing;

namespace MiroFen.Utilities.ColorUtilities
{
    public class ColorRGB
    {
        public byte R;
        public byte G;
        public byte B;
        public byte A;

        /// <summary>
        /// Defaults to opaque white.
        /// </summary>
        public ColorRGB()
        {
            this.R = 255;
            this.G = 255;
            this.B = 255;
            this.A = 255;
        }

        public ColorRGB(Color value)
        {
            this.R = value.R;
            this.G = value.G;
            this.B = value.B;
            this.A = value.A;
        }

        public static implicit operator Color(ColorRGB rgb)
        {
            return Color.FromArgb(rgb.A, rgb.R, rgb.G, rgb.B);
        }

        public static explicit operator ColorRGB(Color c)
        {
            return new ColorRGB(c);
        }

        public static ColorRGB FromHSL(double H, double S, double L)
        {
            return ColorRGB.FromHSLA(H, S, L, 1.0);
        }

        /// <summary>
        /// Uses the sextant method: H times 6 picks one of six hue ranges, and the fractional part
        /// moves one channel between min and max. Only an alpha above 1 is clamped. Convert.ToByte
        /// throws OverflowException for any value that falls outside 0 to 255 once scaled and
        /// rounded.
        /// </summary>
        public static ColorRGB FromHSLA(double H, double S, double L, double A)
        {
            if (A > 1.0)
                A = 1.0;
            double max;
            double red = L;
            double green = L;
            double blue = L;
            // max is the brightest channel. For H=0, S=1, L=0.5 it is 1, min is 0, sextant 0 and
            // fraction 0, giving red 1, green 0, blue 0, i.e. 255,0,0.
            max = L <= 0.5 ? L * (1.0 + S) : L + S - L * S;
            // With L at 0, max is 0 and all channels stay at L, giving black.
            if (max > 0.0)
            {
                double min = L + L - max;
                double saturation = (max - min) / max;
                double sextantValue = H * 6.0;
                int sextant = (int) sextantValue;
                double fraction = sextantValue - sextant;
                // Because saturation is (max-min)/max, delta equals (max-min) times fraction.
                double delta = max * saturation * fraction;
                double mid1 = min + delta;
                double mid2 = max - delta;
                switch (sextant)
                {
                    case 0:
                        red = max;
                        green = mid1;
                        blue = min;
                        break;
                    case 1:
                        red = mid2;
                        green = max;
                        blue = min;
                        break;
                    case 2:
                        red = min;
                        green = max;
                        blue = mid1;
                        break;
                    case 3:
                        red = min;
                        green = mid2;
                        blue = max;
                        break;
                    case 4:
                        red = mid1;
                        green = min;
                        blue = max;
                        break;
                    case 5:
                        red = max;
                        green = min;
                        blue = mid2;
                        break;
                    // An H of 1.0 gives sextant 6, which lands here and leaves all three channels
                    // at L, a grey.
                    default:
                        break;
                }
            }

            return new ColorRGB()
            {
                R = Convert.ToByte(red * byte.MaxValue),
                G = Convert.ToByte(green * byte.MaxValue),
                B = Convert.ToByte(blue * byte.MaxValue),
                A = Convert.ToByte(A * byte.MaxValue)
            };
        }

        /// <summary>
        /// GetHue returns degrees, so dividing by 360 puts H on the same 0 to 1 scale that FromHSLA
        /// takes.
        /// </summary>
        public float H => ((Color) this).GetHue() / 360f;

        public float S => ((Color) this).GetSaturation();

        public float L => ((Color) this).GetBrightness();
    }
}
