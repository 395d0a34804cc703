using System;
using System.Collections.Generic;

namespace Cyleno.Helpers
{
    /// <summary>
    /// Text forms of values for logs and reports.
    /// </summary>
    public static class StringHelper
    {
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
    }
}
