/*
 * Maps one row of monitor.RestProtectedVMsIPs, which holds a single IP address for a protected VM.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.DynamicRest.Models;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("RestProtectedVMsIPs", Schema = "monitor")]
    public class ProtectedVmIpAddress
    {
        /// <summary>
        /// The VmUidInVbr and BackupServerId pair matches the same-named pair on ProtectedVm, so
        /// one VM can own several address rows.
        /// </summary>
        public Guid VmUidInVbr { get; set; }
        public long BackupServerId { get; set; }

        /// <summary>
        /// Eighty characters is enough for any IPv4 or IPv6 address written as text.
        /// </summary>
        [StringLength(80)]
        public string IpAddress { get; set; }

        public virtual ProtectedVm ProtectedVm { get; set; }
        /// <summary>
        /// A second navigation reaches the same VM through DynamicProtectedVmEntity.
        /// </summary>
        public virtual DynamicProtectedVmEntity DynamicProtectedVmEntity { get; set; }
    }
}
