/*
 * Maps each Severity to a bracketed tag such as "[error]". The tag can be read through
 * GetSeverityString or by indexing the single shared SeverityStrings instance. Both read one
 * static dictionary that the static constructor fills before first use.
 */
using System;
using System.Collections.Generic;

namespace DBCommon
{
    public class MessageSeverity
    {
        private MessageSeverity() { }

        private static Dictionary<Severity, String> m_SeverityStrings;

        public const String ERROR = "[error]";
        public const String INFO = "[info]";
        public const String WARNING = "[warning]";

        static MessageSeverity()
        {
            m_SeverityStrings = new Dictionary<Severity, string>();
            SeverityStrings = new MessageSeverity();
            m_SeverityStrings.Add(Severity.Error, ERROR);
            m_SeverityStrings.Add(Severity.Information, INFO);
            m_SeverityStrings.Add(Severity.Warning, WARNING);
        }

        public static MessageSeverity SeverityStrings;

        /// <summary>
        /// The instance holds no state of its own; it exists only so the tags can be read with
        /// indexer syntax.
        /// </summary>
        public string this[Severity severity]
        {
            get { return m_SeverityStrings[severity]; }
        }

        /// <summary>
        /// A Severity without an entry throws KeyNotFoundException.
        /// </summary>
        public static String GetSeverityString(Severity severity)
        {
            return m_SeverityStrings[severity];
        }
    }
}
