/*
 * String, enum and exception helpers: ordinal comparison that ignores case by default, truncation,
 * mapping between enum members and their XmlEnum names, converting to and from SecureString, and
 * flattening exception messages one level deep.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Xml.Serialization;
using MelneRio.Collector;

namespace Collector.ExtPlatform.Extensions
{
    public static class StringExtensions
    {
        #region Boolean
        /// <summary>
        /// The default ignores case, so "abc".EqualsOrdinal("ABC") is true unless caseSensitive is
        /// passed as true. Two nulls are equal.
        /// </summary>
        public static bool EqualsOrdinal(this string str1, string str2, bool caseSensitive = false)
        {
            return string
                .Equals(str1, str2, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region Xml
        public static string Truncate(this string value, int maxLength)
        {
            if (string.IsNullOrEmpty(value))
                return value;

            // Null and empty strings pass through, and "abcdef" with 3 gives "abc". A negative
            // maxLength on a non-empty string makes Substring throw.
            return value.Length <= maxLength ? value : value.Substring(0, maxLength);
        }

        /// <summary>
        /// Blank input gives null. Members are tried in declaration order and match when either
        /// their XmlEnum name or their own name equals str ignoring case. The first match wins, no
        /// match gives null, and a non-enum T throws.
        /// </summary>
        public static T? FindEnumValue<T>(this string str) where T : struct
        {
            var type = typeof(T);
            if (!type.IsEnum)
            {
                throw new ArgumentNullException($"{type.Name} not an enum");
            }

            if (string.IsNullOrWhiteSpace(str))
                return default;

            var result = Enum.GetNames(typeof(T))
                   .Select(n => type.GetMember(n).First())
                   .Select(t => new { t, Name = t.Name, attr = t.GetCustomAttributes(typeof(XmlEnumAttribute), false).OfType<XmlEnumAttribute>().FirstOrDefault() })
                   .Where(v => v.attr?.Name.EqualsOrdinal(str) == true || v.Name.EqualsOrdinal(str))
                   .Select(v => (T?)Enum.Parse(typeof(T), v.Name))
                   .FirstOrDefault();
            return result;
        }

        public static string GetEnumXmlValue<T>(this T enumValue) where T : struct
        {
            var type = typeof(T);
            if (!type.IsEnum)
            {
                throw new ArgumentNullException($"{type.Name} not an enum");
            }

            // A value with no single named member, such as a flag combination or an out-of-range
            // cast, falls back to ToString.
            var name = Enum.GetName(type, enumValue);
            if (name == null)
                return enumValue.ToString();

            var memInfo = type.GetMember(name).First();
            var attr = memInfo.GetCustomAttributes(typeof(XmlEnumAttribute), false).OfType<XmlEnumAttribute>().FirstOrDefault();
            // A blank XmlEnum name falls back to the member name.
            if (!string.IsNullOrWhiteSpace(attr?.Name))
                return attr.Name;
            return memInfo.Name;
        }
        #endregion

        #region SecureString
        public static SecureString ToSecureString(this string str)
        {
            var secure = new SecureString();
            // Null or empty input gives an empty SecureString.
            if (!string.IsNullOrEmpty(str))
            {
                foreach (char c in str)
                {
                    secure.AppendChar(c);
                }
            }
            return secure;
        }

        public static string ToNormalString(this SecureString sec)
        {
            IntPtr valuePtr = IntPtr.Zero;
            try
            {
                // The text is copied to unmanaged memory only long enough to build the managed
                // string. The finally block zeroes and frees that copy even if building the string
                // throws.
                valuePtr = Marshal.SecureStringToGlobalAllocUnicode(sec);
                return Marshal.PtrToStringUni(valuePtr);
            }
            finally
            {
                if (valuePtr != IntPtr.Zero)
                    Marshal.ZeroFreeGlobalAllocUnicode(valuePtr);
            }
        }
        #endregion

        public static string GetNormalMessage(this Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ex.Message);
            // Only one level is flattened. An AggregateException adds each inner message on its
            // own tab-indented line, any other exception adds its direct inner message, and deeper
            // causes are dropped.
            if (ex is AggregateException ae)
            {
                sb.Append("\r\n\t").Append(string.Join("\r\n\t", ae.InnerExceptions.Select(e => e.Message)));
            }
            else if (ex.InnerException != null)
            {
                sb.Append("\r\n\t").Append(ex.InnerException.Message);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Turns first upper in PascalCaseString 
        /// </summary>
        public static string FirstLetterToUpper(this string str)
        {
            // Null and empty strings return unchanged. Upper-casing uses the current culture, and
            // "hello" gives "Hello".
            if (string.IsNullOrEmpty(str))
                return str;

            if (str.Length > 1)
                return char.ToUpper(str[0]) + str.Substring(1);

            return str.ToUpper();
        }
    }
}
