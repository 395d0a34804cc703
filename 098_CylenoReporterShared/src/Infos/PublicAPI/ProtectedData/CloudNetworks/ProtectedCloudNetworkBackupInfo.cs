/*
 * Describes one backup of a protected cloud network as a settable record, linking the backup to
 * its job, to its network and to the backup server that holds it.
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Attributes;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudNetworks
{
    public class ProtectedCloudNetworkBackupInfo
    {
        public Guid BackupUid { get; set; }

        public Guid CloudNetworkUidInVbr { get; set; }

        public Guid JobUid { get; set; }

        public string JobName { get; set; }

        /// <summary>
        /// Nullable, so an unknown count stays distinct from zero.
        /// </summary>
        public int? RestorePoints { get; set; }

        public DateTime? LastProtectionDate { get; set; }

        public string Target { get; set; }

        public long BackupServerId { get; set; }

        public string BackupServerName { get; set; }
    }
}
