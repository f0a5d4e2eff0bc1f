/*
 * Groups four colours for label and text backgrounds and foregrounds, with a default scheme and
 * one preset per prayer period. Colours are set only through the constructors, so a Theme cannot
 * be changed after it is built.
 */
using System.Drawing;

namespace iPrayer
{
    class Theme
    {
        /// <summary>
        /// Per-instance defaults read only by the parameterless constructor: DimGray label
        /// background, Gray text background and White for both foregrounds.
        /// </summary>
        Color Default_Label_BG_Color = Color.DimGray;
        Color Default_Text_BG_Color = Color.Gray;
        Color Default_Label_Color = Color.White;
        Color Default_Text_Color = Color.White;

        Color _labelBackgroundColor;
        Color _labelForeColor;
        Color _textBackgroundColor;
        Color _textForeColor;

        public Color labelBackgroundColor { get { return _labelBackgroundColor; } }
        public Color labelForeColor { get { return _labelForeColor; } }
        public Color textBackgroundColor { get { return _textBackgroundColor; } }
        public Color textForeColor { get { return _textForeColor; } }

        public Theme()
        {
            _labelBackgroundColor = Default_Label_BG_Color;
            _labelForeColor = Default_Label_Color;
            _textBackgroundColor = Default_Text_BG_Color;
            _textForeColor = Default_Text_Color;
        }

        /// <summary>
        /// Copies another theme's colours by reading its private fields, which is allowed within
        /// the same class. A null argument throws a NullReferenceException.
        /// </summary>
        public Theme(Theme theme)
            : this(theme._labelBackgroundColor, theme._labelForeColor, theme._textBackgroundColor, theme._textForeColor)
        { }

        /// <summary>
        /// Argument order is label background, label foreground, text background, text foreground;
        /// the presets below depend on it.
        /// </summary>
        public Theme(Color lblBG, Color lblFC, Color txtBG, Color txtFC)
        {
            _labelBackgroundColor = lblBG;
            _labelForeColor = lblFC;
            _textBackgroundColor = txtBG;
            _textForeColor = txtFC;
        }

        public static Theme FajirTheme = new Theme(Color.Black, Color.Aquamarine, Color.Aquamarine, Color.Black);
        public static Theme SunriseTheme = new Theme(Color.WhiteSmoke, Color.Black, Color.White, Color.Black);
        public static Theme ThohurTheme = new Theme(Color.BlanchedAlmond, Color.DarkGreen, Color.DarkGreen, Color.BlanchedAlmond);
        public static Theme AsrTheme = new Theme(Color.OrangeRed, Color.Brown, Color.Brown, Color.OrangeRed);
        public static Theme MagribTheme = new Theme(Color.PowderBlue, Color.OliveDrab, Color.MintCream, Color.Navy);
        /// <summary>
        /// Isha uses the default colours.
        /// </summary>
        public static Theme IshaTheme = new Theme();

    }
}
