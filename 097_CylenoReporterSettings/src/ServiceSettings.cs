using System;

namespace Cyleno.Reporter.Settings
{
    /// <summary>
    /// Represents all possible settings which could be used for service configuration
    /// </summary>
    public static class ServiceSettings
    {
        private static string _overridedSqlConnectionString;

            /// <summary>
            /// Setting the value always raises the event, even when the new value equals the old
            /// one or is null.
            /// </summary>
            public static string OverridedSqlConnectionString {
            get { return _overridedSqlConnectionString; }
            set
            {
                _overridedSqlConnectionString = value;
                // Handlers run on the setter's thread after the field is updated, so they can read
                // the new value through the getter.
                OnOverridedSqlConnectionString?.Invoke(value);
            }
        }
        public static event Action<string> OnOverridedSqlConnectionString;
    }
}
