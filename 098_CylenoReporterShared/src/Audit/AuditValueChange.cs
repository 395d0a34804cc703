using System;
using System.Globalization;

namespace Cyleno.Reporter.Shared.Audit
{
    /// <summary>
    /// One changed setting in an audit record: its name with the old and the new value as text.
    /// A private change (a password, a secret) keeps its name but no values.
    /// </summary>
    public class AuditValueChange
    {
        public AuditValueChange(string name, string oldValue, string newValue, bool isPrivate)
        {
            Name = name;
            OldValue = isPrivate ? null : oldValue;
            NewValue = isPrivate ? null : newValue;
            IsPrivate = isPrivate;
        }

        public string Name { get; }

        public string OldValue { get; }

        public string NewValue { get; }

        public bool IsPrivate { get; }

        /// <summary>
        /// Values are written with the invariant culture, so numbers and dates read the same on
        /// every server.
        /// </summary>
        public static AuditValueChange New<T>(string name, T oldValue, T newValue, bool @private = false)
        {
            return new AuditValueChange(name, ToText(oldValue), ToText(newValue), @private);
        }

        private static string ToText(object value)
        {
            return value is IFormattable formattable
                ? formattable.ToString(null, CultureInfo.InvariantCulture)
                : value?.ToString();
        }
    }
}
