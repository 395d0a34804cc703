// Stand-in for the paid bulk-operations library (Z.EntityFramework.Extensions.EFCore / Z.BulkOperations), which is not served.
using System.Collections.Generic;
using System.Linq;
using Z.BulkOperations;

namespace Z.EntityFramework.Extensions
{
    /// <summary>
    /// Keeps the licences added by the application. The library's key check is not rebuilt here, so no key
    /// validates: every added key, placeholders included, is reported invalid, as the library reports an
    /// invalid licence.
    /// </summary>
    public static class LicenseManager
    {
        private static readonly List<KeyValuePair<string, string>> Licenses = new List<KeyValuePair<string, string>>();

        public static void AddLicense(string licenseName, string licenseKey)
        {
            lock (Licenses)
            {
                Licenses.Add(new KeyValuePair<string, string>(licenseName, licenseKey));
            }
        }

        public static bool ValidateLicense(out string licenseErrorMessage, params ProviderType[] providerTypes)
        {
            var providers = string.Join(", ", providerTypes);
            lock (Licenses)
            {
                licenseErrorMessage = Licenses.Count == 0
                    ? $"No license has been added for provider(s) {providers}."
                    : $"The license added for '{string.Join("', '", Licenses.Select(l => l.Key))}' is invalid for provider(s) {providers}.";
            }
            return false;
        }
    }
}
