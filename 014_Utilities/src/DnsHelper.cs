/*
 * Builds the host's fully qualified name by appending the machine's DNS domain to the short host
 * name, unless the name already ends with that domain.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;

namespace Utilities
{
    public class DnsHelper
    {
        public static string GetFqdn()
        {
            var fqdn = Dns.GetHostName();
            var domainName = IPGlobalProperties.GetIPGlobalProperties()
                                               .DomainName;

            // The case-insensitive suffix check keeps the domain from being added twice.
            if (!string.IsNullOrEmpty(domainName) && !fqdn.EndsWith("." + domainName, StringComparison.InvariantCultureIgnoreCase))
            {
                fqdn = fqdn + "." + domainName;
            }

            return fqdn;
        }
    }
}
