/*
 * Maps monitor.BpFileShare rows: a share path with a numeric type and an optional location, keyed
 * by Uid and BpServerId. Each share points to one backup server and holds a collection of file
 * system items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("BpFileShare", Schema = "monitor")]
    public class BpFileShare
    {
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }

        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }

        [Column("type")]
        public int? Type { get; set; }

        /// <summary>
        /// No StringLength is set, so neither validation nor schema generation limits the path
        /// length.
        /// </summary>
        [Column("path")]
        public string Path { get; set; }

        [Column("location_id")]
        public Guid? LocationId { get; set; }

        [Column("delete_time", TypeName = "datetime")]
        public DateTime? DeleteTime { get; set; }

        public virtual BpBackupServer BpBackupServer { get; set; }

        public virtual ICollection<BpFileSystemItem> BpFileSystemItems { get; set; }
    }
}
