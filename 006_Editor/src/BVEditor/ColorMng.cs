/*
 * Applies syntax highlighting to a FastColoredTextBox range for the editor's expression language,
 * taking function, keyword, property and constant names from ScriptObjects. For a one-line range
 * whose text starts with '#', Colorize only clears the styles and stops. For any other range it
 * clears the keyword and string styles, colours string literals, then each name list, then digits,
 * whitespace and operator characters. The property names depend on Form1.ObjectType. Any exception
 * inside Colorize is swallowed, which leaves whatever styling had been applied up to that point.
 */
using System;
using FastColoredTextBoxNS;
using System.Text.RegularExpressions;
using Editor;
using System.Drawing;

namespace BVEditor
{
    class ColorMng
    {
        /// <summary>
        /// ClearStyle and SetStyle below are always given these same static instances, so each
        /// colour refers to one style object for the whole program.
        /// </summary>
        static FastColoredTextBoxNS.TextStyle brownStyle =
            new TextStyle(new SolidBrush(Color.FromArgb(2, 106, 179)), null, FontStyle.Regular);

        static FastColoredTextBoxNS.TextStyle StrStyle = new TextStyle(Brushes.Red, null, FontStyle.Regular);
        static FastColoredTextBoxNS.TextStyle FnStyle =
            new TextStyle(new SolidBrush(Color.FromArgb(51, 126, 42)), null, FontStyle.Regular);

        static FastColoredTextBoxNS.TextStyle NumStyle = new TextStyle(Brushes.Black, null, FontStyle.Regular);
        /// <summary>
        /// Public so other code can apply it; Colorize itself never sets this style.
        /// </summary>
        public static FastColoredTextBoxNS.TextStyle Comment = new TextStyle(Brushes.DarkGray, null, FontStyle.Italic);
        static FastColoredTextBoxNS.TextStyle PropStyle =
            new TextStyle(new SolidBrush(Color.FromArgb(129, 0, 95)), null, FontStyle.Regular);
        static FastColoredTextBoxNS.TextStyle ErrStyle = new TextStyle(Brushes.White, Brushes.DarkRed, FontStyle.Italic);
        static FastColoredTextBoxNS.TextStyle ErrStyleLine = new TextStyle(Brushes.Black,
            new SolidBrush(Color.FromArgb(255, 226, 226)), FontStyle.Italic);

        /// <summary>
        /// The '#' test needs rage to start and end on the same line, so a multi-line range whose
        /// first line begins with '#' is coloured like any other text.
        /// </summary>
        public static void Colorize(FastColoredTextBoxNS.Range rage, FastColoredTextBoxNS.FastColoredTextBox fc)
        {
            try
            {
                fc.GetLine(rage.Start.iLine);
                // A line whose first non-blank character is '#' is a comment: its styles are
                // cleared and nothing else is applied. An empty or blank line is coloured as usual.
                if ((fc.GetLineText(rage.Start.iLine).Trim().StartsWith("#")) && (rage.Start.iLine == rage.End.iLine))
                {
                    rage.ClearStyle(brownStyle);
                    rage.ClearStyle(StrStyle);
                    rage.ClearStyle(FnStyle);
                    rage.ClearStyle(PropStyle);
                    return;
                }


                rage.ClearStyle(brownStyle);
                rage.ClearStyle(StrStyle);
                // Matches a double-quoted string that may contain backslash-escaped quotes but no
                // carriage return, so a literal such as "a\"b" is coloured as one span.
                rage.SetStyle(StrStyle, "\"(\\\\\"|[^\"\r])*\"", RegexOptions.ECMAScript);
                
                
                foreach (string s in ScriptObjects.GetFnNames())
                {
                    // Function names are wrapped in \b, so Left is coloured in Left(...) but not
                    // inside LeftOver; the name is placed into the pattern as it stands.
                    rage.SetStyle(FnStyle, @"\b" + s + "\\b", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                }
                foreach (string s in ScriptObjects.GetKWNames())
                {
                    // Keyword, property and constant names have no word boundaries and ignore
                    // case, so a keyword such as END also colours the "end" inside a longer word.
                    rage.SetStyle(brownStyle, s, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                }
                foreach (string s in ScriptObjects.GetPropNames(Form1.ObjectType))
                {
                    if (s != null)
                        rage.SetStyle(PropStyle, s, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                }
                foreach (string s in ScriptObjects.GetConstantNames())
                {
                    rage.SetStyle(NumStyle, s, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                }
                rage.SetStyle(NumStyle, @"\d+");
                rage.SetStyle(brownStyle, @"\s");
                // Covers only the single characters = * + ( ) \ / - and comma; the comparison
                // characters < and > are not in this set.
                rage.SetStyle(brownStyle, @"[\=\*\+\(\)\\\/\-\,]");

            }
            catch (Exception e) { }
        }

    }
}
