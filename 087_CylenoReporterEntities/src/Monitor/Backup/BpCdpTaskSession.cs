/*
 * Maps rows of monitor.BpCDPTaskSession, each a per-object entry inside a CDP job session. Like
 * the job session, a row is keyed by Uid plus BpServerId. It records the object's times and
 * status, its size counters, its maximum delay, its RPO and SLA values, bottleneck figures and
 * microsnap result counts. CdpJobSession leads back to the parent session.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Backup
{
    [Table("BpCDPTaskSession", Schema = "monitor")]
    public class BpCdpTaskSession
    {

        /// <summary>
        /// A row is identified only by the Uid and BpServerId pair, so the same Uid can appear once
        /// for each server.
        /// </summary>
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }
        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }
        [Column("job_session_id")]
        public Guid? JobSessionId { get; set; }
        [Column("object_id")]
        public Guid? ObjectId { get; set; }
        [Column("object_name")]
        public string ObjectName { get; set; }
        [Column("creation_time", TypeName = "datetime")]
        public DateTime? CreationTime { get; set; }
        [Column("end_time", TypeName = "datetime")]
        public DateTime? EndTime { get; set; }
        [Column("status")]
        public int? Status { get; set; }
        /// <summary>
        /// The sizes and MaxDelay use long? rather than int?, so values above about 2.1 billion
        /// still fit.
        /// </summary>
        [Column("total_size")]
        public long? TotalSize { get; set; }
        [Column("read_size")]
        public long? ReadSize { get; set; }
        [Column("transferred_size")]
        public long? TransferredSize { get; set; }
        [Column("max_delay")]
        public long? MaxDelay { get; set; }
        [Column("rpo")]
        public int? Rpo { get; set; }
        [Column("sla")]
        public int? Sla { get; set; }
        [Column("bottleneck")]
        public int? Bottleneck { get; set; }
        /// <summary>
        /// The three microsnap counts are kept apart. A total must be summed by the reader, and C#
        /// lifted addition gives null if any one is null: 5 + 2 + null yields null.
        /// </summary>
        [Column("microsnap_success_count")]
        public int? MicrosnapSuccessCount { get; set; }
        [Column("microsnap_warning_count")]
        public int? MicrosnapWarningCount { get; set; }
        [Column("microsnap_error_count")]
        public int? MicrosnapErrorCount { get; set; }
        /// <summary>
        /// These six columns split the bottleneck by stage, alongside the single Bottleneck value
        /// above.
        /// </summary>
        [Column("bottleneck_source_network")]
        public int? BottleneckSourceNetwork { get; set; }
        [Column("bottleneck_source_proxy")]
        public int? BottleneckSourceProxy { get; set; }
        [Column("bottleneck_network")]
        public int? BottleneckNetwork { get; set; }
        [Column("bottleneck_target_proxy")]
        public int? BottleneckTargetProxy { get; set; }
        [Column("bottleneck_target_network")]
        public int? BottleneckTargetNetwork { get; set; }
        [Column("bottleneck_target_disk")]
        public int? BottleneckTargetDisk { get; set; }
        /// <summary>
        /// This is a nullable bool, so it has three states: true, false, or null when the column is
        /// NULL.
        /// </summary>
        [Column("is_first_sync")]
        public bool? IsFirstSync { get; set; }

        /// <summary>
        /// Virtual, so a proxy can load the parent session lazily.
        /// </summary>
        public virtual BpCdpJobSession CdpJobSession { get; set; }
    }
}
