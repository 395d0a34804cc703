/*
 * Maps one row of monitor.RestProtectedCloudVMs, which holds a protected cloud VM's uid, backup
 * server, name, platform, resource id, last protection time and license code.
 */
using System;

using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("RestProtectedCloudVMs", Schema = "monitor")]
    public class RestProtectedCloudVm
    {
        [Column("CloudVmUidInVbr")]
        public Guid CloudVmUidInVbr { get; set; }
        [Column("BackupServerId")]
        public long BackupServerId { get; set; }
        [Column("Name")]
        public string Name { get; set; }
        [Column("Platform")]
        public string Platform { get; set; }
        [Column("ResourceId")]
        public string ResourceId { get; set; }
        /// <summary>
        /// LastProtectedDate is a non-nullable DateTime, so a NULL in this column fails when the
        /// row is read.
        /// </summary>
        [Column("LastProtectedDate", TypeName = "datetime")]
        public DateTime LastProtectedDate { get; set; }
        [Column("LicenseBehaviour")]
        public int? LicenseBehaviour { get; set; }
    }
}
