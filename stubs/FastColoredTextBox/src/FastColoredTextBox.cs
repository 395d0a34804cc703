// Stand-in for the FastColoredTextBox control (not served): a multi-line TextBox that keeps the styled spans
// instead of painting them, and reports each change with the lines it touched.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public class StyledSpan
    {
        public readonly Style Style;
        public readonly int Index;
        public readonly int Length;

        public StyledSpan(Style style, int index, int length)
        {
            Style = style;
            Index = index;
            Length = length;
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
        public Range ChangedRange { get; }

        public TextChangedEventArgs(Range changedRange)
        {
            ChangedRange = changedRange;
        }
    }

    public class FastColoredTextBox : TextBox
    {
        public readonly List<StyledSpan> Styled = new List<StyledSpan>();

        public new event EventHandler<TextChangedEventArgs> TextChanged;

        public FastColoredTextBox()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Both;
            WordWrap = false;
            AcceptsTab = true;
            AcceptsReturn = true;
        }

        public int LinesCount => Lines.Length;

        /// <summary>Index in Text of the first character of a line.</summary>
        public int LineStart(int iLine)
        {
            int index = 0;
            for (int i = 0; i < iLine; i++)
                index = Text.IndexOf('\n', index) + 1;
            return index;
        }

        public string GetLine(int iLine) => Lines[iLine];

        public string GetLineText(int iLine) => Lines[iLine];

        /// <summary>Each line of the text as its own range; FastColoredTextBox colours line by line.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Styled.Clear();
            for (int i = 0; i < LinesCount; i++)
                TextChanged?.Invoke(this, new TextChangedEventArgs(new Range(this, new Place(0, i), new Place(Lines[i].Length, i))));
        }
    }
}
