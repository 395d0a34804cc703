using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace Cyleno.Reporter.Settings
{
    /// <summary>
    /// Class for local machine name/addresses resolving.
    /// </summary>
    public static class HostNameUtils
    {
        /// <summary>
        /// Get the local machine name (FQDN if found).
        /// </summary>
        /// <returns>Local machine name (FQDN if possible).</returns>
        public static string GetLocalMachineName()
        {
            try
            {
                // An empty host name resolves the local machine, usually giving the fully
                // qualified name.
                return Dns.GetHostEntry("").HostName;
            }
            catch (Exception)
            {
                // Any DNS failure falls back to the NetBIOS name.
                return Environment.MachineName;
            }
        }

        /// <summary>
        /// Get local machine HostNames and IPAddresses.
        /// </summary>
        /// <returns>Map of all local HostNames and the set of local IPAddresses (may be empty).</returns>
        public static (HashSet<string> hostNames, HashSet<IPAddress> addresses) GetLocalHostInfo()
        {
            var addrSet = new HashSet<IPAddress>();
            // Names compare case-insensitively, so "HOST" and "host" count once; the machine name
            // is added first so the set is never empty.
            var hostSet = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase) {GetLocalMachineName()};
            try
            {
                hostSet.Add(Dns.GetHostName());
                var localHostEntry = Dns.GetHostEntry("");
                hostSet.Add(localHostEntry.HostName);
                hostSet.Add(Environment.MachineName);
                foreach (var ip in localHostEntry.AddressList)
                {
                    // The address is changed in place before it is stored, so the set holds the
                    // form without scope.
                    if (ip.AddressFamily == AddressFamily.InterNetworkV6
                        && ip.ScopeId != 0)
                    {
                        // strip away across-adapter info if any (in real, e.g., fe80::d193:e0c9:853e:f13c%11, which otherwise will never be resolved by Dns.GetHostEntry)
                        ip.ScopeId = 0;
                    }

                    addrSet.Add(ip);
                    // A reverse lookup failure on one address skips only its host name; the loop
                    // goes on with the remaining addresses.
                    try
                    {
                        var foundHostentry = Dns.GetHostEntry(ip);
                        hostSet.Add(foundHostentry.HostName);
                    }
                    catch (Exception)
                    {
                        // No reverse record for this address; it stays in the address set.
                    }
                }

                // Reverse lookups can return empty names, which are dropped here; on failure this
                // step is skipped.
                hostSet.RemoveWhere(string.IsNullOrWhiteSpace);
            }
            catch (Exception)
            {
                // After a failure the set still holds at least the machine name.
                hostSet.Add(Environment.MachineName);
            }

            return (hostSet, addrSet);
        }
    }
}
