/*
 * Describes a protected cloud file share instance: its VBR identifier, provider instance ID, name,
 * platform, instance type, region, size in bytes, last protection time and owning backup server.
 */
using System;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudFileShares
{
    public class ProtectedCloudFileShareInfo
    {
        public Guid CloudFileShareUidInVbr { get; set; }
        public string InstanceId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// The platform uses CloudFileSharesPlatform, not the CloudPlatform type of the cloud
        /// database record, and there is no engine type field.
        /// </summary>
        public CloudFileSharesPlatform Platform { get; set; }
        public CloudFileShareInstanceType InstanceType { get; set; }
        public string Region { get; set; }
        public long? SizeBytes { get; set; }
        public DateTime? LastProtectionDate { get; set; }
        public long BackupServerId { get; set; }
        public string BackupServerName { get; set; }
    }
}
