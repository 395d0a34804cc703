/*
 * Read-only snapshot of a server's state, built in a single constructor call.
 */
using MelneRio.Enums;

namespace Cyleno.Reporter.Shared.Dtos
{
    public class ServerStateDto
    {
        /// <summary>
        /// Missing numbers get fixed defaults: a null connectionState becomes 0 and a null
        /// licenseBehaviour becomes -1, so both properties are plain ints. serverType defaults to
        /// EntityType.VBRServer.
        /// </summary>
        public ServerStateDto(
            string key,
            string serverName,
            string version,
            int? connectionState,
            int? licenseBehaviour,
            EntityType serverType = EntityType.VBRServer)
        {
            Key = key;
            ServerName = serverName;
            Version = version;
            ConnectionState = connectionState ?? 0;
            LicenseBehaviour = licenseBehaviour ?? -1;
            ServerType = serverType;
        }

        public string Key { get; }

        public string ServerName { get; }

        public string Version { get; }

        public int ConnectionState { get; }

        public int LicenseBehaviour { get; }

        public EntityType ServerType { get; }
    }
}
