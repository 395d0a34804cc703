/*
 * Defines the shape of one result row for a report entity, with no logic or state. Each public
 * property is bound by a Column attribute to a column of exactly the same name, so renaming a
 * property does not change its column, but editing the string does. Every property is a nullable
 * type, so a row can leave any column empty. The ReportEntity attribute from Cyleno.Reporter.Sdk
 * receives an identifier string, the dataset name dsData and the literal OutputTableName.
 */
using Cyleno.Reporter.Sdk;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupMonitoring
{
    [ReportEntity("692046dd-e113-4506-904f-da4d7da07cb0", "dsData", "OutputTableName")]
    public class BackupCopyJob
    {
        /// <summary>
        /// section_id is Int16, so it can only hold values from -32768 to 32767; the same column is
        /// int in both classes of BackupJobHistoricalInformation.cs.
        /// </summary>
        [Column("section_id")]
        public Int16? section_id { get; set; }
        [Column("row_id")]
        public Guid? row_id { get; set; }
        [Column("job_session_uid")]
        public Guid? job_session_uid { get; set; }
        [Column("bp_server_id")]
        public Int64? bp_server_id { get; set; }
        [Column("bp_server_name")]
        public string? bp_server_name { get; set; }
        [Column("job_uid")]
        public Guid? job_uid { get; set; }
        [Column("job_name")]
        public string? job_name { get; set; }
        [Column("worker_job_uid")]
        public Guid? worker_job_uid { get; set; }
        [Column("worker_job_name")]
        public string? worker_job_name { get; set; }

        /// <summary>
        /// TypeName sets the database type of this column to datetime instead of leaving it to be
        /// inferred from DateTime?.
        /// </summary>
        [Column("job_session_date", TypeName = "datetime")]
        public DateTime? job_session_date { get; set; }
        [Column("job_session_result")]
        public string? job_session_result { get; set; }
        [Column("job_session_source_size")]
        public Int64? job_session_source_size { get; set; }
        [Column("job_session_transfered_size")]
        public Int64? job_session_transfered_size { get; set; }
        [Column("job_session_saving_size")]
        public Int64? job_session_saving_size { get; set; }
        [Column("job_session_rate")]
        public decimal? job_session_rate { get; set; }
        [Column("job_session_backedup_size")]
        public Int64? job_session_backedup_size { get; set; }
        [Column("accelerator_state")]
        public string? accelerator_state { get; set; }
        [Column("source_id")]
        public Int64? source_id { get; set; }
        [Column("source_name")]
        public string? source_name { get; set; }
        [Column("target_id")]
        public Int64? target_id { get; set; }
        [Column("target_name")]
        public string? target_name { get; set; }

        /// <summary>
        /// key, group and value form a separate trio after the detail columns. Here group is a
        /// DateOnly with no TypeName and value is Int64, whereas BackupJobStatus types the same
        /// trio as string, string and int.
        /// </summary>
        [Column("key")]
        public string? key { get; set; }
        [Column("group")]
        public DateOnly? group { get; set; }
        [Column("value")]
        public Int64? value { get; set; }
        [Column("job_type")]
        public string? job_type { get; set; }
        [Column("copy_mode")]
        public string? copy_mode { get; set; }
    }
}
