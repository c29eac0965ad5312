using System;
using System.Drawing;
using System.Globalization;

namespace ColorConverters
{
    /// <summary>
    /// Colours of the gauge and graph styles: written to and read from the style files as text,
    /// made from their parts and taken apart
    /// </summary>
    internal static class ColorText2
    {
        /// <summary>
        /// A colour as text: its alpha, red, green and blue parts, separated by the culture's list separator
        /// </summary>
        /// <param name="color">Colour</param>
        /// <param name="culture">Culture the style file is written in</param>
        /// <returns>Text of the colour</returns>
        internal static string Convert(Color color, CultureInfo culture)
        {
            string separator = culture.TextInfo.ListSeparator;
            return string.Join(separator, color.A.ToString(culture), color.R.ToString(culture), color.G.ToString(culture), color.B.ToString(culture));
        }

        /// <summary>
        /// The colour written as text by <see cref="Convert(Color, CultureInfo)"/>
        /// </summary>
        /// <param name="text">Text of the colour</param>
        /// <param name="culture">Culture the style file was written in</param>
        /// <returns>Colour</returns>
        internal static Color Convert(string text, CultureInfo culture)
        {
            string[] parts = text.Split(new[] { culture.TextInfo.ListSeparator }, StringSplitOptions.None);
            if (parts.Length != 4)
                throw new FormatException(text);

            return Color.FromArgb(
                byte.Parse(parts[0].Trim(), NumberStyles.Integer, culture),
                byte.Parse(parts[1].Trim(), NumberStyles.Integer, culture),
                byte.Parse(parts[2].Trim(), NumberStyles.Integer, culture),
                byte.Parse(parts[3].Trim(), NumberStyles.Integer, culture));
        }

        /// <summary>
        /// An opaque colour made from its red, green and blue parts
        /// </summary>
        internal static Color FromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// The alpha, red, green and blue parts of a colour
        /// </summary>
        internal static void ToArgb(Color color, out byte alpha, out byte red, out byte green, out byte blue)
        {
            alpha = color.A;
            red = color.R;
            green = color.G;
            blue = color.B;
        }

        /// <summary>
        /// Whether two colours have the same parts, whether or not they were made by name
        /// </summary>
        internal static bool AreEqual(Color first, Color second)
        {
            return first.ToArgb() == second.ToArgb();
        }
    }
}
