/*
 * Declares a column-mapped row shape for a report data set on the latest status of backup jobs. It
 * covers server, organization, job, last run, duration and size figures, object counts, session
 * details and chart fields. Every value type is nullable, and each Column name matches its
 * property name. Unlike JobHistory and ProtectedObjects, its value column is int.
 */
namespace Cyleno.Reporter.ReportEntities.CylenoBackupForMicrosoft365
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Cyleno.Reporter.Sdk;
    using Cyleno.Reporter.Sdk.BindingAttributes;

    [ReportEntity("51faac15-c516-49fd-b1b2-d0aa5e2163b5", "dsData", "OutputTableName")]
    public class VBMLatestJobStatus
    {
        /// <summary>
        /// section_id is short here but int in the other four classes, so a number such as 40000
        /// fits them and overflows this one.
        /// </summary>
        [Column("section_id")]
        public short? section_id { get; set; }

        [Column("row_id")]
        public Guid? row_id { get; set; }

        [Column("vbm_server_id")]
        public long? vbm_server_id { get; set; }

        [Column("vbm_server_name")]
        public string vbm_server_name { get; set; }

        [Column("org_uid")]
        public Guid? org_uid { get; set; }

        [Column("org_name")]
        public string org_name { get; set; }

        [Column("job_uid")]
        public Guid? job_uid { get; set; }

        [Column("job_name")]
        public string job_name { get; set; }

        [Column("last_run", TypeName = "datetime")]
        public DateTime? last_run { get; set; }

        /// <summary>
        /// duration, transferred_size and avg_session_duration carry no unit in their names, unlike
        /// duration_sec in JobHistory.
        /// </summary>
        [Column("duration")]
        public long? duration { get; set; }

        [Column("transferred_size")]
        public long? transferred_size { get; set; }

        [Column("avg_session_duration")]
        public long? avg_session_duration { get; set; }

        /// <summary>
        /// This numeric status sits beside the text column last_status, and nothing in the class
        /// keeps the two consistent.
        /// </summary>
        [Column("last_status_int")]
        public int? last_status_int { get; set; }

        [Column("last_status")]
        public string last_status { get; set; }

        /// <summary>
        /// These counts are int, whereas JobHistory holds its object counts as long.
        /// </summary>
        [Column("successful_objects")]
        public int? successful_objects { get; set; }

        [Column("total_objects")]
        public int? total_objects { get; set; }

        [Column("sess_details")]
        public string sess_details { get; set; }

        [Column("retry_num")]
        public int? retry_num { get; set; }

        [Column("backup_type")]
        public string backup_type { get; set; }

        [Column("object_name")]
        public string object_name { get; set; }

        [Column("key")]
        public string key { get; set; }

        [Column("group")]
        public string group { get; set; }

        /// <summary>
        /// value is int here, so a fractional value from a shared chart path would not fit as it
        /// would in JobHistory's decimal.
        /// </summary>
        [Column("value")]
        public int? value { get; set; }

        [Column("color")]
        public string color { get; set; }

    }
}
