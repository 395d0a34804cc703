/*
 * Adds a host type to the shared BaseHostRequest connection fields.
 */
namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public class HostRequest : BaseHostRequest
    {
        public HostType Type { get; set; }
    }
}
