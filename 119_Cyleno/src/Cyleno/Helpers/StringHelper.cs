using System;
using System.Collections.Generic;

namespace Cyleno.Helpers
{
    /// <summary>
    /// Text forms of values for logs and reports.
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// Running totals of the time spent in XML work and of its calls, which the retriever (106)
        /// logs beside the time of a save.
        /// </summary>
        public static readonly System.Diagnostics.Stopwatch m_XmlTimer = new System.Diagnostics.Stopwatch();
        public static int m_XmlCallCount;

        public const string NOT_SET = "Not set";

        /// <summary>
        /// "a;b;c"; empty for a null array.
        /// </summary>
        public static string ConvertStringArrayToSemicolonSepString(string[] values)
        {
            return values == null ? string.Empty : string.Join(";", values);
        }

        /// <summary>
        /// "a, b, c"; empty for a null sequence.
        /// </summary>
        public static string StringEnumerableToCommaSepString(IEnumerable<string> values)
        {
            return values == null ? string.Empty : string.Join(", ", values);
        }

        /// <summary>
        /// "Yes" or "No" for a value that was set, NOT_SET for one that was not.
        /// </summary>
        public static string GetYesNoNotSetStringByBool(bool specified, bool value)
        {
            if (!specified)
            {
                return NOT_SET;
            }
            return value ? "Yes" : "No";
        }

        /// <summary>
        /// The number for a value that was set, NOT_SET for one that was not.
        /// </summary>
        public static string GetYesNoNotSetStringByBool(bool specified, int value)
        {
            return specified ? value.ToString() : NOT_SET;
        }

        /// <summary>
        /// The text of a value, NOT_SET for null, an empty string or an empty array; array items
        /// are joined with ";".
        /// </summary>
        public static string GetNotSetString(object value)
        {
            switch (value)
            {
                case null:
                    return NOT_SET;
                case string text:
                    return text.Length == 0 ? NOT_SET : text;
                case System.Collections.IEnumerable items:
                    var parts = new List<string>();
                    foreach (object item in items)
                    {
                        parts.Add(item?.ToString());
                    }
                    return parts.Count == 0 ? NOT_SET : string.Join(";", parts);
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// The number for zero and above; NOT_SET for a negative one (-1: unlimited or not set).
        /// </summary>
        public static string GetGreaterSetString(long value)
        {
            return value >= 0 ? value.ToString() : NOT_SET;
        }

        /// <summary>
        /// An inventory name as the server escapes it ("%25" for '%', "%2f" for '/', "%5c" for '\')
        /// back to its plain text.
        /// </summary>
        public static string DecodeEscapeCharacters(string name)
        {
            return name == null ? null : Uri.UnescapeDataString(name);
        }
    }
}
