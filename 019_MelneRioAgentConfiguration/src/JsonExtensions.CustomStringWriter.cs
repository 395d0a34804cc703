/*
 * Sets up the nested partial string writer, which formats with the invariant culture, holds its
 * character limit and starts with an empty builder to collect the text.
 */
using System.Globalization;
using System.IO;
using System.Text;

namespace MelneRio.Agent.Configuration
{
    public static partial class JsonExtensions
    {
        private partial class CustomStringWriter : TextWriter
        {
            /// <summary>
            /// Text beyond textLenLimit characters ends the writing with SizeLimitReachedException.
            /// </summary>
            public CustomStringWriter(int textLenLimit) : base(CultureInfo.InvariantCulture)
            {
                // The limit is stored as given, with no range check.
                _textLenLimit = textLenLimit;
                _sb = new StringBuilder();
            }
        }
    }
}
