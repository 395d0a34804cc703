using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CloudConnect
{
    /// <summary>
    /// Represents a cloud gateway pool used for environment monitoring
    /// </summary>
    public class CloudGatewayPoolInfo
    {
        /// <summary>
        /// Cloud gateway pool ID
        /// </summary>
        public long CloudGatewayPoolId { get; set; }


        /// <summary>
        /// Cloud gateway pool UID in VBR
        /// </summary>
        public Guid? CloudGatewayPoolUidInVbr { get; set; }


        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Backup server ID
        /// </summary>
        public long? BackupServerId { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Number of gateway
        /// </summary>
        public int GatewayCount { get; set; }
    }
}
