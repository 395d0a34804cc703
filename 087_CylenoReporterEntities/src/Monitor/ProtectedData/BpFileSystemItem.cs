/*
 * Maps monitor.BpFileSystemItem rows, each a path on a host with a numeric type, keyed by Uid and
 * BpServerId. Each item can reach a backup server, a file server and a file share, and collects
 * the NAS backup rows that refer to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Monitor.Backup;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("BpFileSystemItem", Schema = "monitor")]
    public class BpFileSystemItem
    {
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }

        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }

        [Column("path")]
        public string Path { get; set; }

        [Column("host_id")]
        public Guid? HostId { get; set; }

        [Column("type")]
        public int? Type { get; set; }

        /// <summary>
        /// Virtual navigations let Entity Framework proxies load these on first access when lazy
        /// loading is on.
        /// </summary>
        public virtual BpBackupServer BpBackupServer { get; set; }

        public virtual BpFileServer BpFileServer { get; set; }

        public virtual BpFileShare BpFileShare { get; set; }

        public virtual ICollection<BpNasBackup> BpNasBackups { get; set; }
    }
}
