/*
 * Describes one row of workload protection history for each session task. A row records the VM,
 * job, timing, backup server, proxy, status, target, restore-point sizes and copies, failure text,
 * and removal and immutability dates. Unlike the other classes in this namespace, ReportEntity
 * registers it with "dsCollectingData" rather than "dsData", alongside "OutputTableName". Column
 * attributes bind every property by name, and all value-type properties are nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.ReportEntities.ReportEntityRegistration;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupOverview
{
    [ReportEntity("1805e89f-3e7f-445c-936e-ca284deda413", "dsCollectingData", "OutputTableName")]
    public class WorkloadProtectionHistory
    {
        /// <summary>
        /// session_task_uid comes first, while section_id and row_id, which open the other row
        /// classes, sit at the end; the Column names, not property order, set the binding.
        /// </summary>
        [Column("session_task_uid")]
        public Guid? session_task_uid { get; set; }

        [Column("bp_server_id")]
        public Int64? bp_server_id { get; set; }

        [Column("vm_uid")]
        public Guid? vm_uid { get; set; }

        [Column("vm_name")]
        public string vm_name { get; set; }

        [Column("vm_type")]
        public string vm_type { get; set; }

        [Column("vm_id")]
        public Int64? vm_id { get; set; }

        [Column("job_uid")]
        public Guid? job_uid { get; set; }

        [Column("job_name")]
        public string job_name { get; set; }

        [Column("start_time", TypeName = "datetime")]
        public DateTime? start_time { get; set; }

        [Column("end_time", TypeName = "datetime")]
        public DateTime? end_time { get; set; }

        [Column("bs_name")]
        public string bs_name { get; set; }

        [Column("ent_appl_server")]
        public string ent_appl_server { get; set; }

        [Column("proxy")]
        public string proxy { get; set; }

        [Column("backup_status")]
        public string backup_status { get; set; }

        [Column("platform")]
        public string platform { get; set; }

        [Column("backup_mode")]
        public string backup_mode { get; set; }

        [Column("job_type")]
        public string job_type { get; set; }

        [Column("job_type_id")]
        public Int32? job_type_id { get; set; }

        [Column("job_schedule_type")]
        public string job_schedule_type { get; set; }

        [Column("target_name")]
        public string target_name { get; set; }

        [Column("target_type")]
        public string target_type { get; set; }

        [Column("rp_number")]
        public Int32? rp_number { get; set; }

        [Column("tapes")]
        public string tapes { get; set; }

        /// <summary>
        /// rp_size, read_size and total_backup_size are Int64, so values beyond the int range fit,
        /// while rp_number and rp_copies are Int32.
        /// </summary>
        [Column("rp_size")]
        public Int64? rp_size { get; set; }

        [Column("rp_copies")]
        public Int32? rp_copies { get; set; }

        [Column("read_size")]
        public Int64? read_size { get; set; }

        [Column("failure_message")]
        public string failure_message { get; set; }

        [Column("gfs_period_type")]
        public int? gfs_period_type { get; set; }

        /// <summary>
        /// The _utc suffix is only part of the column name; DateTime carries no zone here, so its
        /// Kind is whatever the code that fills the property sets.
        /// </summary>
        [Column("removal_date_utc", TypeName = "datetime")]
        public DateTime? removal_date_utc { get; set; }

        /// <summary>
        /// duration is a plain int with no unit in its type, and nothing here derives it from
        /// start_time and end_time, which are stored separately.
        /// </summary>
        [Column("duration")]
        public int? duration { get; set; }

        [Column("total_backup_size")]
        public Int64? total_backup_size { get; set; }

        [Column("disk_excludes")]
        public string disk_excludes { get; set; }

        [Column("immutable_till_utc", TypeName = "datetime")]
        public DateTime? immutable_till_utc { get; set; }

        [Column("section_id")]
        public int? section_id { get; set; }

        [Column("row_id")]
        public Guid? row_id { get; set; }
    }
}
