/*
 * Reads and writes Windows registry values by full key path, meaning a hive name plus subkey,
 * through Microsoft.Win32.Registry. Missing or unreadable values become a default supplied by the
 * caller. The typed getters go through GetObjectValueFromRegistry, which logs read errors and
 * absent keys before falling back, and then through ConvertToType, which coerces the value to the
 * default's type. IsKeyExists splits the hive from the name itself by opening each local
 * RegistryHive. The two properties give fixed base paths under HKEY_LOCAL_MACHINE\SOFTWARE, the
 * second under the Wow6432Node branch.
 */
using System;
using Microsoft.Win32;
using Utilities;

namespace Utilities
{
    public static class WinRegistryHelper
    {
        public static bool IsKeyExists(string keyName)
        {
            Array hives = Enum.GetValues(typeof (RegistryHive));
            RegistryKey gotHive = null;
            foreach (object hive in hives)
            {
                // An empty machine name opens the hive on the local machine.
                RegistryKey rootKey = RegistryKey.OpenRemoteBaseKey((RegistryHive)hive, string.Empty);
                // A name equal to a hive root, compared case-insensitively, exists at once. A name
                // starting with the root plus a backslash, e.g. "HKEY_CURRENT_USER\Software",
                // selects that hive, and the rest is opened as a subkey.
                if (string.Compare(keyName, rootKey.Name, true) == 0)
                {
                    rootKey.Close();
                    return true;
                }

                if (keyName.StartsWith(rootKey.Name + "\\", StringComparison.CurrentCultureIgnoreCase))
                {
                    gotHive = rootKey;
                    break;
                }

                rootKey.Close();
            }

            if (gotHive == null)
                return false;

            // TrimStart removes any extra leading backslashes after the hive name.
            RegistryKey subKey = gotHive.OpenSubKey(keyName.Substring(gotHive.Name.Length).TrimStart('\\'));
            if (subKey == null)
                return false;

            subKey.Close();
            gotHive.Close();
            return true;
        }

        public static int GetIntValueFromRegistry(string keyName, string valueName, int defaultValue)
        {
            var result = GetObjectValueFromRegistry(keyName, valueName, defaultValue);
            return (int)ConvertToType(result, defaultValue);
        }

        public static bool GetBoolValueFromRegistry(string keyName, string valueName, bool defaultValue)
        {
            var result = GetObjectValueFromRegistry(keyName, valueName, defaultValue);
            return (bool)ConvertToType(result, defaultValue);
        }

        public static string GetStringValueFromRegistry(string keyName, string valueName, string defaultValue)
        {
            var result = GetObjectValueFromRegistry(keyName, valueName, defaultValue);
            return (string)ConvertToType(result, defaultValue);
        }

        public static string GetStringValueFromRegistry(string keyName, string valueName)
        {
            var result = GetObjectValueFromRegistry(keyName, valueName, string.Empty);
            return (string)ConvertToType(result, string.Empty);
        }

        public static object GetObjectValueFromRegistry(string keyName, string valueName, object defaultValue)
        {
            object result = null;
            try
            {
                // Registry.GetValue returns null when the key is missing and defaultValue when
                // only the value is missing. Exceptions, such as an unknown hive name, are logged
                // and leave result null.
                result = Registry.GetValue(keyName, valueName, defaultValue);
            }
            catch (Exception ex)
            {
                BaseLog.WriteLog(ex);
            }
            var resultValue = defaultValue;
            if (result != null)
            {
                resultValue = result;
            }
            else
            {
                BaseLog.WriteLog(@"""{0}"" key is not set.", keyName);
            }
            return resultValue;
        }

        public static void SetValueToRegistry(string keyName, string valueName, object value)
        {
            // Registry.SetValue creates the key if it does not exist.
            Microsoft.Win32.Registry.SetValue(keyName, valueName, value);
        }

        /// <summary>
        /// Returns obj converted to the type of defaultValue when it can be converted, otherwise
        /// defaultValue. Cast and
        /// format failures fall back to the default, and any other exception is rethrown.
        /// </summary>
        public static object ConvertToType(object obj, object defaultValue)
        {
            var result = defaultValue;
            try
            {
                // A null defaultValue throws NullReferenceException here, and that exception is
                // rethrown. Example: the string "abc" with an int default hits FormatException and
                // returns the default, while a DWORD 1 with a bool default becomes true.
                obj = Convert.ChangeType(obj, defaultValue.GetType());
                if (defaultValue is bool)
                    obj = Convert.ToBoolean(obj);
                result = obj;
            }
            catch (Exception ex)
            {
                if (ex is InvalidCastException || ex is FormatException)
                {
                    BaseLog.WriteLog(ex);
                    result = defaultValue;
                }
                else
                {
                    throw;
                }
            }
            return result;
        }

        public static string CylenoKeyPath
        {
            get { return @"HKEY_LOCAL_MACHINE\SOFTWARE\Cyleno\"; }
        }

        public static string CylenoKeyPathWow6432
        {
            get { return @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Cyleno\"; }
        }
    }
}
