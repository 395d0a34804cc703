// Stand-in for FastColoredTextBox's Place and Range (the control is not served): a span of lines that styles are set on.
using System.Text.RegularExpressions;

namespace FastColoredTextBoxNS
{
    public struct Place
    {
        public int iChar;
        public int iLine;

        public Place(int iChar, int iLine)
        {
            this.iChar = iChar;
            this.iLine = iLine;
        }
    }

    public class Range
    {
        readonly FastColoredTextBox tb;
        public Place Start;
        public Place End;

        public Range(FastColoredTextBox tb, Place start, Place end)
        {
            this.tb = tb;
            Start = start;
            End = end;
        }

        int StartIndex => tb.LineStart(Start.iLine) + Start.iChar;
        int EndIndex => tb.LineStart(End.iLine) + End.iChar;

        public string Text => tb.Text.Substring(StartIndex, EndIndex - StartIndex);

        /// <summary>Marks each match of the pattern inside the range with the style.</summary>
        public void SetStyle(Style style, string regexPattern, RegexOptions options = RegexOptions.None)
        {
            int start = StartIndex;
            foreach (Match m in Regex.Matches(Text, regexPattern, options))
                if (m.Length > 0)
                    tb.Styled.Add(new StyledSpan(style, start + m.Index, m.Length));
        }

        public void ClearStyle(Style style)
        {
            int start = StartIndex, end = EndIndex;
            tb.Styled.RemoveAll(s => s.Style == style && s.Index >= start && s.Index < end);
        }
    }
}
