/*
 * Turns an EVC mode key into a display name by comparing it, ignoring case, against a fixed set of
 * keys. A key that matches none of them is passed through unchanged.
 */
using System;


namespace Cyleno.Helpers
{
    internal static class EVCModeConverter
    {
        public static string ConvertEVCModeKeyToFriendlyName(string evcModeKey)
        {
            // Starting from the input means an unrecognised key such as "intel-foo" is returned as
            // "intel-foo".
            string friendlyName = evcModeKey;

            // Null, empty, "Unset" and "Disabled" all become "Disabled". String.Compare accepts a
            // null argument, so a null key gets past the first two tests without throwing.
            if (String.Compare("Unset", evcModeKey, StringComparison.CurrentCultureIgnoreCase) == 0 ||
                String.Compare("Disabled", evcModeKey, StringComparison.CurrentCultureIgnoreCase) == 0 ||
                string.IsNullOrEmpty(evcModeKey))
                friendlyName = "Disabled";
            else
            {
                // The tests are separate ifs rather than else-if. The keys all differ, so at most
                // one can match, and "INTEL-PENRYN" maps the same way as "intel-penryn".
                if (String.Compare("intel-merom", evcModeKey, StringComparison.CurrentCultureIgnoreCase) == 0)
                    friendlyName = "Intel Xeon Core�2";
                if (String.Compare("intel-penryn", evcModeKey, StringComparison.CurrentCultureIgnoreCase) == 0)
                    friendlyName = "Intel Xeon 45nm Core 2";
                if (String.Compare("intel-nehalem", evcModeKey, StringComparison.CurrentCultureIgnoreCase) == 0)
                    friendlyName = "Intel Xeon Core i7";
                if (String.Compare("intel-westmere", evcModeKey, StringComparison.CurrentCultureIgnoreCase) == 0)
                    friendlyName = "Intel Xeon 32nm Core i7";
                if (String.Compare("amd-rev-e", evcModeKey, StringComparison.CurrentCultureIgnoreCase) == 0)
                    friendlyName = "AMD Opteron Generation 1";
                if (String.Compare("amd-rev-f", evcModeKey, StringComparison.CurrentCultureIgnoreCase) == 0)
                    friendlyName = "AMD Opteron Generation 2";
                if (String.Compare("amd-greyhound", evcModeKey, StringComparison.CurrentCultureIgnoreCase) == 0)
                    friendlyName = "AMD Opteron Generation 3";
            }
            return friendlyName;
        }
    }
}
