/*
 * Describes a protected cloud database instance: its VBR identifier, provider instance ID, name,
 * platform, instance type, engine type, region, size in bytes, last protection time and owning
 * backup server.
 */
using System;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudDatabases
{
    public class ProtectedCloudDatabaseInfo
    {
        /// <summary>
        /// This identifier is a non-nullable Guid here, while the backup and restore point records
        /// hold it as Guid?.
        /// </summary>
        public Guid CloudDatabaseUidInVbr { get; set; }
        public string InstanceId { get; set; }
        public string Name { get; set; }
        public CloudPlatform Platform { get; set; }
        public CloudDatabaseInstanceType InstanceType { get; set; }
        public string EngineType { get; set; }
        public string Region { get; set; }
        public long? SizeBytes { get; set; }
        public DateTime? LastProtectionDate { get; set; }
        public long BackupServerId { get; set; }
        public string BackupServerName { get; set; }
    }
}
