/*
 * Defines one result row for a report entity whose ReportEntity attribute names the dsData
 * dataset, and it has no logic. Each nullable property is mapped by Column to a column of
 * identical name. The row mixes job-level columns such as last_run and session_status,
 * object-level columns such as vm_uid, task_status and vapp_name, and a trailing key, group, value
 * and color set. Nothing in the class links these groups, so any of them may be left null in a
 * given row.
 */
using Cyleno.Reporter.Sdk;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupMonitoring
{
    [ReportEntity("7962844d-db6c-4d29-8b6e-4e0f7db0785f", "dsData", "OutputTableName")]
    public class BackupJobStatus
    {
        [Column("section_id")]
        public Int16? section_id { get; set; }
        [Column("row_id")]
        public Guid? row_id { get; set; }
        /// <summary>
        /// bs_id is Int64 here but int in BackupObjectsChangeTracking, so values beyond the int
        /// range fit only in this class.
        /// </summary>
        [Column("bs_id")]
        public Int64? bs_id { get; set; }
        [Column("bs_name")]
        public string? bs_name { get; set; }
        [Column("job_uid")]
        public Guid? job_uid { get; set; }
        [Column("job_name")]
        public string? job_name { get; set; }
        [Column("last_run", TypeName = "datetime")]
        public DateTime? last_run { get; set; }
        [Column("session_status")]
        public string? session_status { get; set; }
        [Column("objects_in_job")]
        public int? objects_in_job { get; set; }
        [Column("backed_up_objects")]
        public int? backed_up_objects { get; set; }
        [Column("objects_with_anomaly")]
        public int? objects_with_anomaly { get; set; }
        [Column("transferred")]
        public Int64? transferred { get; set; }
        [Column("retry_count")]
        public int? retry_count { get; set; }
        /// <summary>
        /// Both session durations are Int64, unlike the int durations in
        /// BackupJobHistoricalInformation, and no unit is fixed by the class.
        /// </summary>
        [Column("total_session_duration")]
        public Int64? total_session_duration { get; set; }
        [Column("avg_session_duration")]
        public Int64? avg_session_duration { get; set; }
        [Column("job_details")]
        public string? job_details { get; set; }
        [Column("trend")]
        public string? trend { get; set; }
        [Column("task_status")]
        public string? task_status { get; set; }
        [Column("vm_uid")]
        public Guid? vm_uid { get; set; }
        [Column("object_name")]
        public string? object_name { get; set; }
        [Column("object_type")]
        public string? object_type { get; set; }
        [Column("backup_type")]
        public string? backup_type { get; set; }
        [Column("task_details")]
        public string? task_details { get; set; }
        [Column("vapp_name")]
        public string? vapp_name { get; set; }

        /// <summary>
        /// In this key, group, value and color set, group is a string, not the DateOnly used in
        /// BackupCopyJob, and value is int. group is a contextual keyword in C#, but it remains a
        /// valid property name outside query expressions.
        /// </summary>
        [Column("key")]
        public string? key { get; set; }
        [Column("group")]
        public string? group { get; set; }
        [Column("value")]
        public int? value { get; set; }
        [Column("color")]
        public string? color { get; set; }
    }
}
