/*
 * Converts a Color to hue, saturation and luminosity, lets only luminosity move within 0-1, and
 * turns the result back into an opaque Color through the implicit operator using the usual
 * HSL-to-RGB steps.
 */
using System;
using System.Drawing;

namespace CRAP
{
    /// <summary>
    /// A colour as hue (0-360), saturation and luminosity (both 0-1). A luminosity outside its
    /// range is clamped.
    /// </summary>
    public class HSLColor
    {
        private readonly double hue;
        private readonly double saturation;
        private double luminosity;

        public HSLColor(Color color)
        {
            hue = color.GetHue();
            saturation = color.GetSaturation();
            luminosity = color.GetBrightness();
        }

        public double Luminosity
        {
            get { return luminosity; }
            set { luminosity = Math.Min(1, Math.Max(0, value)); }
        }

        public static implicit operator Color(HSLColor hslColor)
        {
            double l = hslColor.luminosity;
            double s = hslColor.saturation;
            // No saturation means grey: l 0.5 gives 127.5, which rounds to even 128.
            if (s == 0)
            {
                int gray = (int)Math.Round(l * 255);
                return Color.FromArgb(gray, gray, gray);
            }
            double q = l < 0.5 ? l * (1 + s) : l + s - l * s;
            double p = 2 * l - q;
            double h = hslColor.hue / 360;
            // Red 255,0,0 gives p 0, q 1, h 0; red t 1/3 gives q, 255; green t 0 gives 0; blue
            // wraps to 2/3 and gives p, 0.
            return Color.FromArgb(ToChannel(p, q, h + 1.0 / 3), ToChannel(p, q, h), ToChannel(p, q, h - 1.0 / 3));
        }

        private static int ToChannel(double p, double q, double t)
        {
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            double value = t < 1.0 / 6 ? p + (q - p) * 6 * t : t < 0.5 ? q : t < 2.0 / 3 ? p + (q - p) * (2.0 / 3 - t) * 6 : p;
            return (int)Math.Round(value * 255);
        }
    }
}
