/*
 * Maps rows of monitor.BpEnterpriseManager, keyed by Id: the manager's version text, deleting
 * flag, last error, connection state, memory size, installation id and OS type. Id doubles as the
 * link to the shared Entity row, and BpEmBackupServer gathers the backup server rows tied to this
 * manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Backup
{
    [Table("BpEnterpriseManager", Schema = "monitor")]
    public class BpEnterpriseManager
    {

        [Key]
        [Column("id")]
        public long Id { get; set; }
        /// <summary>
        /// The version is text of up to 256 characters, so comparing versions needs parsing: in
        /// plain string order "10.0" sorts before "9.5".
        /// </summary>
        [Column("version")]
        [StringLength(256)]
        public string Version { get; set; }
        [Column("is_deleting")]
        public bool? IsDeleting { get; set; }
        [Column("last_error_text")]
        [StringLength(1024)]
        public string LastErrorText { get; set; }
        [Column("connection_state")]
        public int? ConnectionState { get; set; }
        /// <summary>
        /// This is long? because a byte count can pass the int limit of about 2.1 billion.
        /// </summary>
        [Column("memory_size_bytes")]
        public long? MemorySizeBytes { get; set; }
        [Column("installation_id")]
        public Guid? InstallationId { get; set; }
        [Column("os_type")]
        public int? OsType { get; set; }

        [ForeignKey("Id")]
        public virtual Entity Entity { get; set; }
        /// <summary>
        /// Despite the singular name, this is a collection of every linked BpEmBackupServer row.
        /// </summary>
        public virtual ICollection<BpEmBackupServer> BpEmBackupServer { get; set; }
    }
}
