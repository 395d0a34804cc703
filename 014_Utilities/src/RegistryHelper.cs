/*
 * Reads and writes registry values addressed by a single path string whose first segment names the
 * hive, using the 64-bit view unless a caller passes another. Typed getters fetch the raw value
 * through GetObjectValue and convert it to the type of the supplied default. They fall back to
 * that default when the key or value is missing or conversion fails, logging the failure through
 * BaseLog. SetValue creates missing keys before writing.
 */
using System;
using System.Globalization;
using Microsoft.Win32;

namespace Utilities
{
    public static class RegistryHelper
    {
        public static RegistryKey OpenSubKey(string key, bool writable = false, RegistryView view = RegistryView.Registry64)
        {
            // The split happens at the first backslash only, so "HKLM\Software\App" gives hive
            // "HKLM" and subkey "Software\App". A path with no backslash has no second part, and
            // indexing parts[1] then throws.
            string[] parts = key.Split(new char[] { '\\' }, 2);
            // Only the base key is disposed here; the returned subkey is a separate handle that
            // the caller must dispose.
            using (RegistryKey hive = RegistryKey.OpenBaseKey(StringToRegistryHive(parts[0]), view))
            {
                return hive.OpenSubKey(parts[1], writable);
            }
        }

        public static RegistryKey CreateSubKey(string key, bool writable = false, RegistryView view = RegistryView.Registry64)
        {
            string[] parts = key.Split(new char[] { '\\' }, 2);
            using (RegistryKey hive = RegistryKey.OpenBaseKey(StringToRegistryHive(parts[0]), view))
            {
                return hive.CreateSubKey(parts[1], writable);
            }
        }

        private static RegistryHive StringToRegistryHive(string hive)
        {
            // Matching is case-insensitive and accepts the full or short name of three hives;
            // anything else throws ArgumentException.
            switch(hive.ToUpper(CultureInfo.InvariantCulture))
            {
                case "HKEY_CLASSES_ROOT":
                case "HKCR":
                    return RegistryHive.ClassesRoot;
                case "HKEY_LOCAL_MACHINE":
                case "HKLM":
                    return RegistryHive.LocalMachine;
                case "HKEY_CURRENT_USER":
                case "HKCU":
                    return RegistryHive.CurrentUser;
                default:
                    throw new ArgumentException("Invalid hive", nameof(hive));
            }
        }

        public static bool IsKeyExists(string keyName)
        {
            // Returns true when the subkey opens, since a missing key yields null. An invalid hive
            // name throws rather than returning false.
            using (RegistryKey key = RegistryHelper.OpenSubKey(keyName, view: RegistryView.Registry64))
            {
                return key != null;
            }
        }

        public static int GetIntValue(string keyName, string valueName, int defaultValue)
        {
            return (Int32)GetConvertedValueFromRegistry(keyName, valueName, defaultValue);
        }

        public static bool GetBoolValue(string keyName, string valueName, bool defaultValue)
        {
            return (Boolean)GetConvertedValueFromRegistry(keyName, valueName, defaultValue);
        }

        public static string GetStringValue(string keyName, string valueName, string defaultValue)
        {
            return (string)GetConvertedValueFromRegistry(keyName, valueName, defaultValue);
        }

        public static object GetObjectValue(string keyName, string valueName, object defaultValue)
        {
            object obj = null;

            try
            {
                using (var key = RegistryHelper.OpenSubKey(keyName, view: RegistryView.Registry64))
                {
                    // A missing key yields null here, and a missing value yields defaultValue from
                    // GetValue, so either way the caller gets the default. Errors are logged and
                    // also produce the default.
                    obj = key?.GetValue(valueName, defaultValue);
                }
            }
            catch (Exception exc)
            {
                BaseLog.WriteInfo(exc);
            }

            return obj ?? defaultValue;
        }

        public static void SetValue(string keyName, string valueName, object value)
        {
            // Takes the full key path and creates the key if it is missing. Uses the same
            // 64-bit view as the reads above.
            using (RegistryKey key = RegistryHelper.CreateSubKey(keyName, true, RegistryView.Registry64))
            {
                key.SetValue(valueName, value);
            }
        }

        private static object GetConvertedValueFromRegistry(string keyName, string valueName, object defaultValue)
        {
            object obj = null;

            try
            {
                obj = GetObjectValue(keyName, valueName, defaultValue);
                // For example, a string value "42" read with default 0 becomes the int 42, while
                // "abc" throws FormatException and the catch returns the default.
                return ConvertToType(obj, defaultValue);
            }
            catch (Exception exc)
            {
                BaseLog.WriteError(exc);

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.AppendLine("Key: " + keyName);
                sb.AppendLine("Value: " + valueName);
                // When the read succeeded but conversion failed, the raw value's type and text are
                // included to show the mismatch.
                if (obj != null)
                {
                    sb.AppendLine("Result Type: " + obj.GetType().Name);
                    sb.AppendLine("Result Value: " + obj.ToString());
                }

                if (defaultValue != null)
                {
                    sb.AppendLine("defaultValue Type: " + defaultValue.GetType().Name);
                    sb.AppendLine("defaultValue: " + defaultValue.ToString());
                }
                BaseLog.WriteError(sb.ToString());
            }

            return defaultValue;
        }

        /// <summary>
        /// ChangeType converts the value to the type of the default, so the casts in the callers
        /// succeed.
        /// </summary>
        private static object ConvertToType(object obj, object defaultValue)
        {
            // Let it throw exception if it is not convertable
            obj = Convert.ChangeType(obj, defaultValue.GetType());

            if (defaultValue is bool)
            {
                obj = Convert.ToBoolean(obj);
            }

            return obj;
        }
    }
}
