using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CloudConnect
{
    /// <summary>
    /// Represents a tenant's quota used for environment monitoring
    /// </summary>
    public class TenantQuotasInfo 
    {
        /// <summary>
        /// Tenant's quota ID
        /// </summary>
        public long TenantQuotaId { get; set; }

        /// <summary>
        /// Tenant's quota UID in VBR
        /// </summary>
        public Guid? TenantQuotaUidInVbr { get; set; }

        /// <summary>
        /// Tenant ID
        /// </summary>
        public long? TenantId { get; set; }

        /// <summary>
        /// Backup server ID
        /// </summary>
        public long? BackupServerId { get; set; }

        /// <summary>
        /// Quota capacity in megabytes
        /// </summary>
        public long? QuotaMb { get; set; }

        /// <summary>
        /// Used quota in megabytes
        /// </summary>
        public long? UsedQuotaMb { get; set; }

        /// <summary>
        /// Number of protected VMs
        /// </summary>
        public int? ProtectedVmsCount { get; set; }

        /// <summary>
        /// Time of last backup activity
        /// </summary>
        public DateTime? LastBackupActivityTime { get; set; }

        /// <summary>
        /// Number of servers
        /// </summary>
        public int? ServersCount { get; set; }
        /// <summary>
        /// Number of work stations 
        /// </summary>
        public int? WorkstationsCount { get; set; }
    }
}
