/*
 * Maps rows of monitor.BpEmBackupServer, each a backup server as listed under an enterprise
 * manager. A row is keyed by Uid together with BpEmId and carries a name of up to 256 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Backup
{
    [Table("BpEmBackupServer", Schema = "monitor")]
    public class BpEmBackupServer
    {

        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }
        [Key]
        [Column("bp_em_id")]
        public long BpEmId { get; set; }
        /// <summary>
        /// BpUid is a non-nullable Guid, unlike most id columns in these entities, so a NULL in the
        /// database cannot be read into it.
        /// </summary>
        [Column("bp_uid")]
        public Guid BpUid { get; set; }
        [Column("name")]
        [StringLength(256)]
        public string Name { get; set; }

        /// <summary>
        /// BpEmId is declared here as the foreign key to the manager, and it is also part of the
        /// key.
        /// </summary>
        [ForeignKey("BpEmId")]
        public virtual BpEnterpriseManager BpEm { get; set; }
        public virtual BpBackupServer BpBackupServer { get; set; }
    }
}
