/*
 * Reads and writes values under HKEY_LOCAL_MACHINE, by default beneath the Reporter Enterprise
 * key, with value names taken from the calling member's name. Get opens the key read-only on each
 * call, converts the raw value through ConfigUtils.TryCast, and returns the default when the key,
 * the value or the conversion is missing. Registry errors in Get are logged instead of thrown. Set
 * always writes under the Reporter root, creating the key if needed, and replaces a value whose
 * stored kind differs. Multi-string values are joined and split on Environment.NewLine, so they
 * round-trip as a single string.
 */
using Microsoft.Win32;
using Cyleno.Reporter.Shared;
using Cyleno.StructuredLogging;
using System;
using System.Runtime.CompilerServices;
using ILogger = Serilog.ILogger;

namespace Cyleno.Reporter.Settings
{
    /// <summary>
    /// Represents Registry settings stored in SOFTWARE\Cyleno\Reporter Enterprise root
    /// </summary>
    public static class RegistrySettings
	{
        private const string RegReporterPath = @"SOFTWARE\Cyleno\Reporter Enterprise";

        public const string RegMonitorPath = @"SOFTWARE\Cyleno\Cyleno ONE Monitor\Service";
        public const string RegMelneRioPath = @"SOFTWARE\Cyleno\Cyleno ONE";

        private static readonly ILogger Log = LogProvider.GetLogger();
        private const int CacheTimeoutSeconds = 10;

        /// <summary>
        /// Reads from the Cyleno ONE root rather than the Reporter root, using the property's own
        /// name as the value name.
        /// </summary>
        public static int WebServerCookieFlags => Get<int>(0, nameof(WebServerCookieFlags), RegMelneRioPath);

        /// <summary>E-mail service kind of Reporter's in-app notifications (-1 - Not set; 0 - Auto; 1 - Cyleno ONE's; 2 - Microsoft') </summary>
        public static int EmailServiceKind => Get<int>(0, nameof(EmailServiceKind), RegMelneRioPath);

        /// <summary>
        /// Gets value from registry
        /// </summary>
        /// <typeparam name="T">Type of value</typeparam>
        /// <param name="defaultValue">Default Value to use if value not set</param>
        /// <param name="key">Registry key</param>
        /// <param name="regRootPath">Registry root path</param>
        // ReSharper disable once RedundantNameQualifier
        public static T Get<T>(T defaultValue = default(T), [CallerMemberName] string key = null, string regRootPath = null)
        {
            // Catches a null passed explicitly; the throw comes before the try, so it reaches the
            // caller instead of being logged.
            if (key == null) throw new ArgumentNullException(nameof(key));

            var result = defaultValue;
            try
            {
                using (var regKey = Registry.LocalMachine.OpenSubKey(regRootPath ?? RegReporterPath))
                {
                    if (regKey != null)
                    {
                        var objValue = regKey.GetValue(key);
                        // A REG_MULTI_SZ value arrives as string[]. Unless T can hold a string
                        // array, the lines are joined, so {"a","b"} becomes "a", NewLine, "b" and
                        // a string T gets one text.
                        if (objValue is string[] stringValues)
                        {
                            if (!typeof(string[]).IsAssignableFrom(typeof(T)))
                            {
                                objValue = string.Join(Environment.NewLine, stringValues);
                            }
                        }

                        if (objValue != null)
                        {
                            result = ConfigUtils.TryCast<T>(objValue, out var r) ? r : defaultValue;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Failures such as denied access are logged, and the default value or any value
                // already converted is returned.
                Log.Error($"Failed to read registry value '{key}': {e.Message}");
            }

            return result;
        }

        /// <summary>
        /// Sets value to registry
        /// </summary>
        /// <param name="value">Value</param>
        /// <param name="registryValueKind">Registry type</param>
        /// <param name="key">Registry key</param>
        public static void Set<T>(T value, RegistryValueKind registryValueKind, [CallerMemberName] string key = null)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));

            using (var regKey = Registry.LocalMachine.CreateSubKey(RegReporterPath) ??
                                throw new Exception("Failed to open registry path \"SOFTWARE\\Cyleno\\Reporter Enterprise\""))
            {
                // Deleting a value of another kind first lets the new kind take effect, and a null
                // value simply removes the entry. The false argument keeps DeleteValue from
                // throwing when the value is absent.
                if (value == null || (regKey.GetValue(key) != null && regKey.GetValueKind(key) != registryValueKind))
                {
                    regKey.DeleteValue(key, false);
                }

                if (value != null)
                {
                    object val = value;
                    if ((registryValueKind == RegistryValueKind.MultiString) && (val is string strVal))
                    {
                        // Mirrors the join in Get, so a multi-line string is stored with one entry
                        // per line.
                        val = strVal.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                    }
                    regKey.SetValue(key, val, registryValueKind);
                }
            }

        }
    }
}
