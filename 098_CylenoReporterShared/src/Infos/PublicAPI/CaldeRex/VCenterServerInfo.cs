/*
 * Describes one vCenter server connection: identity, connection state and error text, port, and
 * product details. Port and CloudDirectorId are nullable and stay null when not supplied.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CaldeRex
{
    public class VCenterServerInfo
    {
        public long VCenterServerId { get; set; }
        public string Name { get; set; }
        public VCenterConnectionState ConnectionState { get; set; }
        public int? Port { get; set; }
        public string ConnectionError { get; set; }
        public string ProductName { get; set; }
        public string Version { get; set; }
        public string OsType { get; set; }
        public long? CloudDirectorId { get; set; }
    }
}
