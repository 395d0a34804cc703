/*
 * Maps rows of monitor.BpChildJob, keyed by Uid and BpServerId, that tie a job to its parent job
 * through ParentJobId and carry a nullable DeleteTime. Navigations reach the server, the parent
 * job and the job itself.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Backup
{
    [Table("BpChildJob", Schema = "monitor")]
    public class BpChildJob
    {

        [Key]
        [Column("uid")]
        public Guid Uid { get; set; }
        [Key]
        [Column("bp_server_id")]
        public long BpServerId { get; set; }
        [Column("parent_job_id")]
        public Guid? ParentJobId { get; set; }
        [Column("delete_time", TypeName = "datetime")]
        public DateTime? DeleteTime { get; set; }

        /// <summary>
        /// ParentJob and Job both point at BpJob. No [ForeignKey] attribute here picks the column
        /// for either of them.
        /// </summary>
        public virtual BpBackupServer BpServer { get; set; }
        public virtual BpJob ParentJob { get; set; }
        public virtual BpJob Job { get; set; }
    }
}
