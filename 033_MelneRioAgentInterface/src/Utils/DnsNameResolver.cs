/*
 * Resolves a host name, or the local machine's name, to the host name DNS reports for it. The
 * input is returned when that name is empty, and failed lookups throw from Dns.GetHostEntry.
 */
using System.Net;

namespace MelneRio.Agent.Interface.Utils;

public static class DnsNameResolver
{
    public static string ResolveHostName()
    {
        return ResolveHostName(GetHostName());
    }

    public static string ResolveHostName(string ipOrHostName)
    {
        var fqdn = GetHostFqdn(ipOrHostName);
        if (!string.IsNullOrEmpty(fqdn))
            return fqdn;

        return ipOrHostName;
    }

    static string GetHostName()
    {
        return Dns.GetHostName();
    }

    static string GetHostFqdn(string hostName)
    {
        var hostEntry = Dns.GetHostEntry(hostName);
        return hostEntry.HostName;
    }
}
