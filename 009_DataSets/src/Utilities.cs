/*
 * Holds string helpers for paths and names. It decodes a fixed set of percent escapes, splits a
 * path into its directory part or its leading bracketed storage part, and replaces characters from
 * a fixed list with an underscore. The replacement results are cached in a shared dictionary under
 * a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataSets
{
    public static class Utilities
    {
        /// <summary>
        /// Maps each input to its replaced form and is shared by all callers. Entries are only
        /// added, never removed.
        /// </summary>
        private static readonly IDictionary<string, string> EscapeCache = new Dictionary<string, string>(StringComparer.Ordinal);

        /// <summary> Map of bad symbols for Microsoft Visio name. </summary>
        ///  <remarks> See https://msdn.microsoft.com/en-us/library/office/ff767563.aspx. </remarks>
        public static readonly char[] XmlBadSymbolsList = { '<', '>', '&', ',', ';', '\'', '"', '/', '\\' };

        public const char XmlReplaceSymbol = '_';

        public static string DecodeEscapeCharacters(string s)
        {
            if (!String.IsNullOrEmpty(s))
            {
                // Both lower-case and upper-case hex forms are replaced for each escape.
                s = s.Replace("%25", "%");

                s = s.Replace("%2f", "/");
                s = s.Replace("%2F", "/");

                s = s.Replace("%5c", "\\");
                s = s.Replace("%5C", "\\");

                s = s.Replace("%2d", "-");
                s = s.Replace("%2D", "-");

                s = s.Replace("%2e", ".");
                s = s.Replace("%2E", ".");

                s = s.Replace("%2b", "\"");
                s = s.Replace("%2B", "\"");
            }

            return s;
        }

        public static string GetDirFromPath(string path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return path;
            }

            // For "[ds1] vm/a.vmx" this returns "[ds1] vm/", keeping the trailing slash. A slash
            // that is missing or stands at index 0 hands the path to GetStorageFromPath instead,
            // so "[ds1] a.vmx" gives "[ds1]".
            int lastSlashInd = path.LastIndexOf('/');

            if (lastSlashInd <= 0)
            {
                return GetStorageFromPath(path);
            }

            return path.Substring(0, lastSlashInd + 1);
        }

        /// <summary>
        /// Returns the text from a leading '[' up to the last ']', or an empty string when the
        /// trimmed path does not start with '['.
        /// </summary>
        public static string GetStorageFromPath(string path)
        {
            string storage = String.Empty;

            path = path.TrimStart();

            if (path[0] == '[')
            {
                var indLastBracket = path.LastIndexOf(']');
                if (indLastBracket > 0)
                {
                    storage = path.Substring(0, indLastBracket + 1);
                }
            }

            return storage;
        }

        public static string RemoveBadForXmlSymbols(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            lock (EscapeCache)
            {
                if (EscapeCache.TryGetValue(value, out string escapedValue))
                {
                    return escapedValue;
                }

                var chars = new char[value.Length];
                for (var i = 0; i < value.Length; i++)
                {
                    var ch = value[i];
                    // Each listed character becomes '_' and the length stays the same, e.g.
                    // "a<b;c" becomes "a_b_c".
                    chars[i] = XmlBadSymbolsList.Contains(ch) ? XmlReplaceSymbol : ch;
                }

                escapedValue = new string(chars);
                EscapeCache.Add(value, escapedValue);

                return escapedValue;
            }
        }
    }
}
