using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CloudConnect
{
    /// <summary>
    /// Represents a cloud gateway used for environment monitoring
    /// </summary>
    public class CloudGatewayInfo
    {
        /// <summary>
        /// Cloud gateway ID
        /// </summary>
        public long CloudGatewayId { get; set; }

        /// <summary>
        /// Cloud gateway UID in VBR
        /// </summary>
        public Guid? CloudGatewayUidInVbr { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Backup server ID
        /// </summary>
        public long? BackupServerId { get; set; }

        /// <summary>
        /// Gateway pool ID
        /// </summary>
        public long? GatewayPoolId { get; set; }

        /// <summary>
        /// Enabled
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Port number
        /// </summary>
        public int? Port { get; set; }

        /// <summary>
        /// IP address
        /// </summary>
        public string Ip { get; set; }

        /// <summary>
        /// Reflects the state
        /// </summary>
        public Backup.CloudGatewayState State { get; set; }

        /// <summary>
        /// Indicates whether it is require to upgrade
        /// </summary>
        public bool? UpgradeRequired { get; set; }
    }
}
