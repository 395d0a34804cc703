/*
 * Maps rows of the monitor.BpCDPJobSession table to an Entity Framework entity, one row per CDP
 * job session that a backup server reports. A row is identified by Uid together with BpServerId.
 * It holds the session's times, state, result, RPO and SLA values and six bottleneck figures. The
 * CdpJob navigation reaches the job, and CdpTaskSessions reaches the task sessions under this
 * session.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Backup
{
    [Table("BpCDPJobSession", Schema = "monitor")]
    public class BpCdpJobSession
    {

        /// <summary>
        /// Uid and BpServerId both carry [Key], so the pair is the row identity and the same Uid
        /// can occur once for each server.
        /// </summary>
        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }
        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }
        [Column("job_id")]
        public Guid? JobId { get; set; }
        [Column("job_name")]
        public string JobName { get; set; }
        /// <summary>
        /// Both time columns are forced to the datetime type instead of the provider default, and
        /// either may be null.
        /// </summary>
        [Column("creation_time", TypeName = "datetime")]
        public DateTime? CreationTime { get; set; }
        [Column("end_time", TypeName = "datetime")]
        public DateTime? EndTime { get; set; }
        [Column("state")]
        public int? State { get; set; }
        [Column("result")]
        public int? Result { get; set; }
        /// <summary>
        /// Each bottleneck column is a separate nullable int, one per stage from source network to
        /// target disk.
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
        [Column("rpo")]
        public int? Rpo { get; set; }
        [Column("sla")]
        public int? Sla { get; set; }

        /// <summary>
        /// Both navigations are virtual, so Entity Framework proxies can load them lazily the first
        /// time they are read.
        /// </summary>
        public virtual BpCdpJob CdpJob { get; set; }
        public virtual ICollection<BpCdpTaskSession> CdpTaskSessions { get; set; }
    }
}
