/*
 * Returns an optional host id together with the TestHostResult of the connection check.
 */
namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public class AddHostResponseInfo
    {
        public long? HostId { get; set;}
        public TestHostResult ConnectionInfo { get; set; }
    }
}
