/*
 * Splits a SQL script into batches at GO lines after removing comments. A single pass moves each
 * character through a small state machine (text, string literal, line comment, nested block
 * comment) and copies only the characters that survive into a buffer. The buffer is then split
 * with a regular expression, and blank pieces are dropped.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Cyleno.Reporter.Entities.Converters
{
    public static class SqlScriptSplitter
    {
        #region Fields

        /// <summary>
        /// Matches a line of optional whitespace, GO in any case, optional whitespace, then ;, --
        /// or the end of the line. So GO; splits, but a line starting with goto does not.
        /// </summary>
        private static readonly Regex RegexSplitScript = new Regex(@"^\s*go\s*(?:(?=--)|;|$)",
            RegexOptions.Multiline | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        #endregion

        #region Functions

        public static IReadOnlyList<string> Split(string input)
        {
            var statement = new StringBuilder(input.Length);
            var currentState = States.Text;
            var commentBlockDepth = 0;

            // Returns the state after reading the character at symbolIndex, and may change
            // commentBlockDepth, which the loop reads.
            States GetNextState(int symbolIndex, States state)
            {
                var isFirstSymbol = symbolIndex == 0;
                var isLastSymbol = symbolIndex == input.Length - 1;

                switch (input[symbolIndex])
                {
                    // A quote toggles between text and string. For '' inside a literal, the two
                    // quotes leave and re-enter the string, so the literal stays whole.
                    case '\'':
                        if (state == States.Text)
                        {
                            return States.StrBlock;
                        }

                        if (state == States.StrBlock)
                        {
                            return States.Text;
                        }

                        break;
                    case '-':
                        if (state == States.Text && !isLastSymbol && input[symbolIndex + 1] == '-')
                        {
                            return States.Comment;
                        }

                        break;
                    case '\r':
                    case '\n':
                        if (state == States.Comment)
                        {
                            return States.Text;
                        }

                        break;
                    case '/':
                        if (
                            state is States.Text or States.CommentBlock &&
                            !isLastSymbol &&
                            input[symbolIndex + 1] == '*' &&
                            ++commentBlockDepth > 0
                        )
                        {
                            return States.CommentBlock;
                        }

                        if (
                            state is States.Text or States.CommentBlock &&
                            !isFirstSymbol &&
                            input[symbolIndex - 1] == '*' &&
                            --commentBlockDepth <= 0
                        )
                        {
                            return States.Text;
                        }

                        break;
                }

                return state;
            }

            for (var i = 0; i < input.Length; i++)
            {
                var nextState = GetNextState(i, currentState);

                if (commentBlockDepth < 0)
                {
                    commentBlockDepth = 0;
                }

                // strings, plain text and line ends after comments are kept
                if (
                    nextState == States.StrBlock
                    || (nextState == States.Text && currentState is States.Text or States.StrBlock)
                    || (nextState == States.Text && currentState == States.Comment)
                )
                {
                    statement.Append(input[i]);
                }

                currentState = nextState;
            }

            // For SELECT 1 -- x, a newline and GO, the buffer holds SELECT 1, the newline and GO.
            // The split gives that first line plus an empty tail, which the filter drops, leaving
            // one batch. Empty input gives an empty list, and null input fails at input.Length.
            return RegexSplitScript.Split(statement.ToString())
                .Where(s => !string.IsNullOrWhiteSpace(s))
                .ToList();
        }

        #endregion

        #region Nested types

        private enum States
        {
            Text,
            StrBlock,
            Comment, // --..
            CommentBlock // /*..*/
        }

        #endregion
    }
}
