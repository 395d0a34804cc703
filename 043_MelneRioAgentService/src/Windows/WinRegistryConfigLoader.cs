/*
 * Reads agent settings from a fixed HKLM registry key, falling back to a caller's default or null
 * when a value is missing or cannot be used.
 */
using Microsoft.Win32;
using System;

namespace MelneRio.Agent.Service.Windows
{
    public class WinRegistryConfigLoader
    {
        private static string RegRootKeyPath
        {
            get
            {
                return @"HKEY_LOCAL_MACHINE\SOFTWARE\Cyleno\Cyleno ONE Monitor\OneAgent";
            }
        }

        static string GetRegString(string name, Func<string> defValueFunc, bool notEmpty = true)
        {
            // Registry.GetValue returns null both for a missing value and a missing key; a
            // non-string value also becomes null through the "as" cast.
            var value = Registry.GetValue(RegRootKeyPath, name, null) as string;
            // With notEmpty true an empty string also takes the default; with false only a missing
            // value does. The default delegate runs only in these cases.
            if ((notEmpty && string.IsNullOrEmpty(value)) || value == null)
            {
                return defValueFunc.Invoke();
            }

            return value;
        }

        static int GetRegInt(string name, int defValue)
        {
            // ToString lets a DWORD or a numeric string both parse; a missing or non-numeric value
            // yields defValue.
            var value = Registry.GetValue(RegRootKeyPath, name, null)?.ToString();
            if (!string.IsNullOrEmpty(value) && int.TryParse(value, out var valueInt))
            {
                return valueInt;
            }

            return defValue;
        }

        static bool? GetRegIntAsBool(string name)
        {
            var value = Registry.GetValue(RegRootKeyPath, name, null)?.ToString();
            if (!string.IsNullOrEmpty(value) && int.TryParse(value, out var valueInt))
            {
                // Any non-zero number maps to true and "0" to false; a missing or unparseable
                // value returns null rather than false.
                return valueInt != 0;
            }

            return null;
        }
    }
}
