/*
 * Wraps the setup callback to read and write named properties, logging each access and masking
 * values marked as secured. On reads the secured flag only changes what is logged, because both
 * read paths call the same callback getter. On writes it selects the callback's secure setter.
 */
using Microsoft.Extensions.Logging;
using Cyleno.Setup.Extensions.Types;

namespace MelneRio.Analytics.SetupExtension.Auxiliary
{
    internal readonly struct PropertyReaderWriter
    {
        private readonly ISetupCallback _callback;
        private readonly ILogger _logger;

        public PropertyReaderWriter(ISetupCallback callback, ILogger logger)
        {
            _callback = callback;
            _logger = logger;
        }

        public string GetProperty(string propertyName)
        {
            return GetProperty(propertyName, false);
        }

        public string GetSecuredProperty(string propertyName)
        {
            return GetProperty(propertyName, true);
        }

        /// <summary>
        /// Any value is stored as its ToString() text, and null becomes an empty string.
        /// </summary>
        public void SetProperty<T>(T value, string propertyName, bool secured)
        {
            // A default-initialized struct has no callback, so this throws before anything is
            // logged or written.
            ArgumentNullException.ThrowIfNull(_callback, "callback");

            _logger.LogInformation("Set SetupCallback property '{propertyName}' with value '{value}'",
                propertyName, secured ? "***" : value);

            if (secured)
            {
                _callback.SetSecureProperty(propertyName, value?.ToString() ?? string.Empty);
            }
            else
            {
                _callback.SetProperty(propertyName, value?.ToString() ?? string.Empty);
            }
        }

        /// <summary>
        /// Shared by both public getters, which differ only in whether the returned value is shown
        /// as "***" in the log.
        /// </summary>
        private string GetProperty(string propertyName, bool secured)
        {
            ArgumentNullException.ThrowIfNull(_callback, "callback");

            _logger.LogInformation("Get SetupCallback property '{propertyName}'", propertyName);

            var out_value = _callback.GetProperty(propertyName);

            _logger.LogInformation("Property value: '{value}'", secured ? "***" : out_value);

            return out_value;
        }
    }
}
