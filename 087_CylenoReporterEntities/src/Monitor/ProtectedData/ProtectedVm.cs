/*
 * Maps one row of monitor.RestProtectedVMs, which describes one VM protected by one backup server.
 * It holds the VM's ids, name, host, source sizes and last protection time. It also links to the
 * VM's IP address rows and to its backup server.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("RestProtectedVMs", Schema = "monitor")]
    public class ProtectedVm
    {
        /// <summary>
        /// VmId is nullable, so a row can exist for a protected VM that has no local VM id.
        /// </summary>
        public long? VmId { get; set; }

        public Guid VmUidInVbr { get; set; }

        [StringLength(512)]
        public string VmIdInHypervisor { get; set; }

        public long BackupServerId { get; set; }

        [StringLength(2048)]
        public string Name { get; set; }

        public int? Platform { get; set; }

        [StringLength(256)]
        public string HostName { get; set; }

        public long? UsedSourceSizeBytes { get; set; }

        public long? ProvisionedSourceSizeBytes { get; set; }

        [Column(TypeName = "datetime")]
        public DateTime? LastProtectedDate { get; set; }

        public Guid? JobUid { get; set; }

        /// <summary>
        /// IpAddresses holds the ProtectedVmIpAddress rows whose ProtectedVm navigation points back
        /// to this VM.
        /// </summary>
        public virtual ICollection<ProtectedVmIpAddress> IpAddresses { get; set; }
        /// <summary>
        /// BackupServerId above stores the server id as a value, while this navigation loads the
        /// BpBackupServer object.
        /// </summary>
        public virtual BpBackupServer BpBackupServer { get; set; }
    }
}
