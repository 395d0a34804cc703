/*
 * Maps monitor.BpNasBackupPointSourceItem rows: a relative path with included and excluded masks,
 * tied to one backup point and keyed by Uid and BpServerId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData
{
    [Table("BpNasBackupPointSourceItem", Schema = "monitor")]
    public class BpNasBackupPointSourceItem
    {
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }

        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }

        [Column("nas_backup_point_id")]
        public Guid? NasBackupPointId { get; set; }

        [Column("relative_path")]
        public string RelativePath { get; set; }

        /// <summary>
        /// Masks are kept as raw strings; no list format is parsed or checked here.
        /// </summary>
        [Column("included_masks")]
        public string IncludedMasks { get; set; }

        [Column("excluded_masks")]
        public string ExcludedMasks { get; set; }

        public virtual BpNasBackupPoint BpNasBackupPoint { get; set; }
    }
}
