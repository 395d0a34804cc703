/*
 * Appends a protection string to report values whose property is the name property or has no name,
 * cut to fit the value it follows. ProtectString and ProtectionEnabled are static state that every
 * encode call reads. ProtectString must be set before encoding does anything, because an empty
 * string makes the encode methods return their input or an empty string. Every encode path sizes
 * its suffix through GetProtectionStringByObjectLength.
 */
using System;
using System.Resources;

namespace Protection
{
    public static class ReportProtector
    {
        #region protected variables
        private static string protectString = "";
        private static bool protectionEnabled = true;
        /// <summary>
        /// Null or empty assignments are ignored, so once the string is set it can be replaced but
        /// never cleared.
        /// </summary>
        public static string ProtectString {
            get { return protectString; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    protectString = value;
                }
            }
        }
        public static bool ProtectionEnabled {
            get { return protectionEnabled; }
            set { protectionEnabled = value; }
        }
        #endregion

        #region Privates
        private const int PROTECT_SYMBOLS_COUNT = 7;
        private const string PROTECT_BASE = "\n";

        /// <summary>
        /// Removes every copy of the protection string from Object, then returns a prefix of the
        /// protection string as long as the shorter of the two. Example: with protection "abcdef"
        /// and Object "xyz", the prefix length is min(6, 3) = 3, giving "abc". Object must not be
        /// null, and the protection string must not be empty, because String.Replace rejects an
        /// empty search value.
        /// </summary>
        private static string GetProtectionStringByObjectLength(string Object)
        {
            Object = Object.Replace(protectString, "");
            int requiredLength = (protectString.Length < Object.Length) ? protectString.Length : Object.Length;
            string resultSubstring = protectString.Substring(0, requiredLength);
            return resultSubstring;
        }

        #endregion

        #region Public methods

        public static string EncodePropName(string Value, string PropName, string Object)
        {
            // && binds tighter than ||. The value passes through unchanged when PropName is
            // non-empty and is not "name" in any casing, or when no protection string is set. An
            // empty PropName is treated like "name".
            if (PropName != string.Empty && PropName.ToLowerInvariant() != "name" || string.IsNullOrEmpty(protectString))
            {
                return Value;
            }

            string ret;
            string requiredProtectString = GetProtectionStringByObjectLength(Object);

            if (protectionEnabled)
            {
                ret = Value + PROTECT_BASE + requiredProtectString;
            }
            else
            {
                ret = Value;
            }

            return ret;
        }

        public static string EncodePropNameRTFPDF(string PropName, string Object)
        {
            // Uses the same gate as EncodePropName, but returns only the sized suffix, with no
            // value and no newline.
            if (PropName != string.Empty && PropName.ToLowerInvariant() != "name" || string.IsNullOrEmpty(protectString))
            {
                return "";
            }

            string ret;
            string requiredProtectString = GetProtectionStringByObjectLength(Object);

            if (protectionEnabled)
            {
                ret = requiredProtectString;
            }
            else
            {
                ret = "";
            }

            return ret;
        }

        /// <summary>
        /// Passes an empty PropName, which the gate treats as the name property. The value is
        /// therefore protected whenever a protection string is set and protection is enabled.
        /// </summary>
        public static string EncodePropName(string Value, string Object)
        {
            return ReportProtector.EncodePropName(Value, String.Empty, Object);
        }




        /// <summary>
        /// Wraps the sized protection string in superscript 8-point font markup and appends it to
        /// the input.
        /// </summary>
        private static string GenerateDirtXmlString(string inString)
        {
            string post = "<Sup><Font html:Size=\"8\">" + GetProtectionStringByObjectLength(inString) + "</Font></Sup>";

            return inString + post;
        }

        #endregion
    }
}
