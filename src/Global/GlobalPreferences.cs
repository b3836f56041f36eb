using System.Drawing;

namespace TORLANEX.Global
{
    /// <summary>
    /// Colours shared by the widgets; read in field initialisers, so they are fixed at load.
    /// </summary>
    public static class GlobalPreferences
    {
        public static readonly Color C_BORADER_LINE_ENABLED_COLOR = Color.FromArgb(100, 0, 255, 0);
        // Translucent, because BitmapButton fills it over a disabled button.
        public static readonly Color C_BORADER_LINE_DISABLED_COLOR = Color.FromArgb(100, 128, 128, 128);
        public static readonly Color C_FORE_COLOR = Color.White;
        public static readonly Color C_BACK_COLOR = Color.Black;
        public static readonly Color C_FONT_COLOR = Color.White;
        public static readonly Color C_FONT_DISABLED_FILL_COLOR = Color.Gray;
        public static readonly Color C_FONT_WARNING_COLOR = Color.Red;
    }
}
