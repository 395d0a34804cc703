// Stand-in for FastColoredTextBox's TextStyle (the control is not served): holds the brushes and font style.
using System.Drawing;

namespace FastColoredTextBoxNS
{
    public class Style
    {
    }

    public class TextStyle : Style
    {
        public Brush ForeBrush;
        public Brush BackgroundBrush;
        public FontStyle FontStyle;

        public TextStyle(Brush foreBrush, Brush backgroundBrush, FontStyle fontStyle)
        {
            ForeBrush = foreBrush;
            BackgroundBrush = backgroundBrush;
            FontStyle = fontStyle;
        }
    }
}
