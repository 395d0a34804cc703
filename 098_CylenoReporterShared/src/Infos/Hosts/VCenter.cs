/*
 * Holds the host and port of one VCenter entry.
 */
namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public class VCenter
    {
        public string Host { get; set; }

        public int Port { get; set; }
    }
}
