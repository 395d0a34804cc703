/*
 * Maps monitor.BpFileServer rows: a named file server keyed by Uid and BpServerId, with an
 * optional host and throttling level, and the file system items that refer to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("BpFileServer", Schema = "monitor")]
    public class BpFileServer
    {
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }

        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }

        [Column("name")]
        public string Name { get; set; }

        [Column("host_id")]
        public Guid? HostId { get; set; }

        /// <summary>
        /// Nullable, so a missing level is stored as NULL rather than zero; the code gives the
        /// numbers no named meaning.
        /// </summary>
        [Column("throttling_level")]
        public int? ThrottlingLevel { get; set; }

        public virtual ICollection<BpFileSystemItem> BpFileSystemItems { get; set; }
    }
}
