/*
 * Holds a single flag telling whether a host is monitored.
 */
namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public class HostLookupInfo
    {
        public bool IsMonitored { get; set; }
    }
}
