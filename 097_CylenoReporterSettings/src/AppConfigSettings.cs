/*
 * Reads and writes appSettings and connection strings in the service binary's .config file, which
 * is found by searching upward from this assembly's folder. The configuration is opened on first
 * access through a lazy value, and every member then works on that one shared Configuration
 * object. Get converts the stored text with ConfigUtils.TryCast and falls back to a default. Set
 * adds or updates an entry and saves it back to disk, with the key taken from the calling member's
 * name.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Cyleno.Reporter.Shared;
using LazyConfig = System.Lazy<System.Configuration.Configuration>;

namespace Cyleno.Reporter.Settings
{
    /// <summary>
    /// Represents settings stored in App.Settings supporting read or write
    /// </summary>
    public static class AppConfigSettings
    {
        private const string MainConfigBinaryName = "Cyleno.Reporter.Service.dll";

        /// <summary>
        /// The default Lazy mode runs ValueFactory at most once across threads; if it throws, that
        /// exception is cached and rethrown on every later access.
        /// </summary>
        private static readonly LazyConfig LazyConfig = new LazyConfig(ValueFactory);

        private static KeyValueConfigurationCollection AppSettings => LazyConfig.Value.AppSettings.Settings ?? new KeyValueConfigurationCollection();

        private static ConnectionStringSettingsCollection ConnectionStrings => LazyConfig.Value.ConnectionStrings.ConnectionStrings ?? new ConnectionStringSettingsCollection();

        /// <summary>
        /// Gets Sql connection string from config
        /// </summary>        
        public static string SqlConnectionString => ConnectionStrings["ReporterDbConnection"]?.ConnectionString;

        private static Configuration ValueFactory()
        {
            const string rootBinName = MainConfigBinaryName;

            var path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty;
            
            // Tries the assembly folder and up to two parents: from C:\a\b\c it checks C:\a\b\c,
            // C:\a\b and C:\a, then throws.
            for (var i = 0; i < 3; i++)
            {
                var binName = Path.Combine(path, rootBinName);
                if (File.Exists(binName + ".config"))
                {
                    // Receives the binary path rather than the .config path; the existence check
                    // above tests that path with .config appended.
                    var config = ConfigurationManager.OpenExeConfiguration(binName);
                    return config;
                }

                path = Path.GetFullPath(Path.Combine(path, ".."));
            }
            throw new InvalidOperationException($"Failed to load '{rootBinName}.config'");
        }


        /// <summary>
        /// Gets value from App.Settings
        /// </summary>
        /// <typeparam name="T">Specify type of value</typeparam>
        /// <param name="defaultValue">Default value</param>
        /// <param name="key">Key of setting</param>
        // ReSharper disable once RedundantNameQualifier
        public static T Get<T>(T defaultValue = default(T), [CallerMemberName] string key = null)
        {
            // A missing key, or a value that TryCast cannot convert, both return defaultValue.
            if (AppSettings[key] != null)
            {
                if (ConfigUtils.TryCast(AppSettings[key]?.Value, out T result))
                    return result;
            }
            return defaultValue;
        }

        /// <summary>
        /// Sets value into App.Settings
        /// </summary>
        /// <param name="value"></param>
        /// <param name="key">Key of setting</param>
        public static void Set(string value, [CallerMemberName] string key = null)
        {
            // Changes go into the shared cached object, so later Get calls see them through the
            // same instance.
            var setting = AppSettings[key];
            if (setting == null)
                AppSettings.Add(key, value);
            else
                setting.Value = value;

            // Modified mode writes back only changed settings, to the file ValueFactory located.
            LazyConfig.Value.Save(ConfigurationSaveMode.Modified);
        }
    }
}
