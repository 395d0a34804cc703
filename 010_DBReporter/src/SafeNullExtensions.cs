using System.Collections.Generic;

namespace DBReporter
{
    /// <summary>
    /// Null tests that read as calls on the value itself, also when it is null.
    /// </summary>
    public static class SafeNullExtensions
    {
        public static bool SafeIsNull(this object value) => value == null;

        public static bool SafeIsNotNull(this object value) => value != null;

        public static bool SafeIsNullOrEmpty<T>(this ICollection<T> values) => values == null || values.Count == 0;
    }
}
