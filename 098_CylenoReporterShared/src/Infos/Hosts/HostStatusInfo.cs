/*
 * Reports a host's type, status and the text of its last error.
 */
namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public class HostStatusInfo
    {
        public HostType Type { get; set; }

        public HostStatus Status { get; set; }

        public string LastError { get; set; }
    }
}
