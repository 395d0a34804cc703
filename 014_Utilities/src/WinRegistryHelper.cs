using System;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using Utilities.Logging;

namespace Utilities
{
    public static class WinRegistryHelper
    {
        private static string cylenoKeyPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\Cyleno\";
        private static string cylenoKeyPathWow6432 = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Cyleno\";

        #region methods
        /// <summary>
        /// Takes a full path starting with a hive name, such as HKEY_LOCAL_MACHINE\SOFTWARE.
        /// Matching ignores case.
        /// </summary>
        public static bool IsKeyExists(string keyName)
        {
            Array allHives = Enum.GetValues(typeof(RegistryHive));

            RegistryKey foundedKey = null;

            foreach (RegistryHive hive in allHives)
            {
                // Passing an empty machine name opens the local machine's hives.
                RegistryKey hiveKey = RegistryKey.OpenRemoteBaseKey(hive, string.Empty);
                if (string.Compare(keyName, hiveKey.Name, true) == 0)
                {
                    hiveKey.Close();
                    return true;
                }
                else if (keyName.StartsWith(hiveKey.Name + "\\", StringComparison.CurrentCultureIgnoreCase))
                {
                    // The matched hive key stays open so the subkey can be opened from it below.
                    foundedKey = hiveKey;
                    break;
                }

                hiveKey.Close();
            }

            if (null == foundedKey)
            {
                return false;
            }


            RegistryKey subKey = foundedKey.OpenSubKey(keyName.Substring(foundedKey.Name.Length).TrimStart('\\'));

            if (null == subKey)
            {
                return false;
            }

            subKey.Close();
            foundedKey.Close();
            
            return true;
        }

        public static int GetIntValueFromRegistry(string keyName, string valueName, int defaultValue)
        {
            // The stored value is converted to int first; an inconvertible value yields the default.
            return (int)GetConvertedValueFromRegistry(keyName, valueName, defaultValue);
        }

        /// <summary>
        /// Get any value from registry; if any exception happens, return defaultValue
        /// </summary>
        /// <param name="keyName">Full path key name</param>
        /// <param name="valueName">Value name</param>
        /// <param name="defaultValue">Returned if any exception happens or value is not set</param>
        /// <returns>value from registry, or defaultValue if any exception happens</returns>
        public static object GetConvertedValueFromRegistry(string keyName, string valueName, object defaultValue)
        {
            // Declared outside the try so the catch can log what was read before the conversion
            // failed.
            object result = null;

            try
            {
                result = GetObjectValueFromRegistry(keyName, valueName, defaultValue);
                return ConvertToType(result, defaultValue);
            }
            catch (Exception ex)
            {
                // Any failure is logged and the default is returned, so callers never see an
                // exception from here.
                BaseLog.WriteError(ex);
                var sb = new StringBuilder();
                sb.AppendLine("Key: " + keyName);
                sb.AppendLine("Value: " + valueName);
                if (result != null)
                {
                    sb.AppendLine("Result Type: " + result.GetType().Name);
                    sb.AppendLine("Result Value: " + result.ToString());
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

        public static bool GetBoolValueFromRegistry(string keyName, string valueName, bool defaultValue)
        {
            return (bool)GetConvertedValueFromRegistry(keyName, valueName, defaultValue);
        }

        public static string GetStringValueFromRegistry(string keyName, string valueName, string defaultValue)
        {
            return (string)GetConvertedValueFromRegistry(keyName, valueName, defaultValue);
        }

        public static string GetStringValueFromRegistry(string keyName, string valueName)
        {
            return (string)GetConvertedValueFromRegistry(keyName, valueName, string.Empty);
        }

        public static object GetObjectValueFromRegistry(string keyName, string valueName, object defaultValue)
        {
            object value = null;
            try
            {
                // Registry.GetValue returns null when the key itself is missing, and returns
                // defaultValue when only the value is missing.
                value = Registry.GetValue(keyName, valueName, defaultValue);
            }
            catch (Exception ex)
            {
                BaseLog.WriteLog(ex);
            }

            object returnValue = defaultValue;
            if (value != null)
            {
                returnValue = value;
            }
            else
            {
                BaseLog.WriteLog("\"{0}\" key is not set.", keyName);
            }

            return returnValue;
        }

        /// <summary>
        /// Set any value to registry if there is no key, key will be created
        /// </summary>
        /// <param name="keyName">Full path key name</param>
        /// <param name="valueName">Value name</param>
        /// <param name="value">Value</param>
        public static void SetValueToRegistry(string keyName, string valueName, object value)
        {
            // Registry.SetValue creates the key if it is missing. The path must start with a valid
            // hive name.
            Registry.SetValue(keyName, valueName, value);
        }

        /// <summary>
        /// Convert object to a similar type to the default value
        /// </summary>
        /// <param name="obj">Value</param>
        /// <param name="defaultValue">default value</param>
        /// <returns>value from registry</returns>
        public static object ConvertToType(object obj, object defaultValue)
        {
            // The value is converted to the default value's type; an inconvertible value throws.
            obj = Convert.ChangeType(obj, defaultValue.GetType());

            if (defaultValue is bool)
            {
                obj = Convert.ToBoolean(obj);
            }
            return obj;
        }

        #endregion

        #region properties
        public static string CylenoKeyPath
        {
            get { return cylenoKeyPath; }
        }

        public static string CylenoKeyPathWow6432
        {
            get { return cylenoKeyPathWow6432; }
        }
        #endregion
    }
}
