using System;
using System.Drawing;

namespace CalroVex.CommonComponents.General.Controls
{
    /// <summary>
    /// The Office colour palette: eight columns by five rows, row by row.
    /// </summary>
    public static class CustomColors
    {
        public static readonly Color[] SelectableColors = Array.ConvertAll(new[]
        {
            0x000000, 0x993300, 0x333300, 0x003300, 0x003366, 0x000080, 0x333399, 0x333333,
            0x800000, 0xFF6600, 0x808000, 0x008000, 0x008080, 0x0000FF, 0x666699, 0x808080,
            0xFF0000, 0xFF9900, 0x99CC00, 0x339966, 0x33CCCC, 0x3366FF, 0x800080, 0x969696,
            0xFF00FF, 0xFFCC00, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x00CCFF, 0x993366, 0xC0C0C0,
            0xFF99CC, 0xFFCC99, 0xFFFF99, 0xCCFFCC, 0xCCFFFF, 0x99CCFF, 0xCC99FF, 0xFFFFFF,
        }, rgb => Color.FromArgb(255, Color.FromArgb(rgb)));

        /// <summary>
        /// The names of SelectableColors, in the same order.
        /// </summary>
        public static readonly string[] SelectableColorsNames =
        {
            "Black", "Brown", "Olive Green", "Dark Green", "Dark Teal", "Dark Blue", "Indigo", "Gray-80%",
            "Dark Red", "Orange", "Dark Yellow", "Green", "Teal", "Blue", "Blue-Gray", "Gray-50%",
            "Red", "Light Orange", "Lime", "Sea Green", "Aqua", "Light Blue", "Violet", "Gray-40%",
            "Pink", "Gold", "Yellow", "Bright Green", "Turquoise", "Sky Blue", "Plum", "Gray-25%",
            "Rose", "Tan", "Light Yellow", "Light Green", "Light Turquoise", "Pale Blue", "Lavender", "White",
        };

        /// <summary>
        /// True when the two colours have the same ARGB value, whether named or not.
        /// </summary>
        public static bool ColorEquals(Color first, Color second)
        {
            return first.ToArgb() == second.ToArgb();
        }
    }
}
