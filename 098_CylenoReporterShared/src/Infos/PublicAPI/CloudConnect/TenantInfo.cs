using System;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.CloudConnect
{
    /// <summary>
    /// Represents a tenant used for environment monitoring
    /// </summary>
    public class TenantInfo 
    {
        /// <summary>
        /// Tenant ID
        /// </summary>
        public long TenantId { get; set; }

        /// <summary>
        /// Tenant UID in VBR
        /// </summary>
        public Guid? TenantUidInVbr { get; set; }

        /// <summary>
        /// Backup server ID
        /// </summary>
        public long? BackupServerId { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Reflects the type
        /// </summary>
        public TenantType Type { get; set; }

        /// <summary>
        /// Tenant contract expiration date
        /// </summary>
        public DateTime? TenantContractExpirationDate { get; set; }
    }
}
