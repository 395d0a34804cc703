/*
 * Declares a column-mapped row shape for a report data set on restore operations. It holds server
 * and organization references, restore type, source and target paths, item details, status,
 * session data, per-workload restore counters and chart fields. Several attributes appear twice,
 * once as text and once as a numeric id. The grouping time appears in three different types. All
 * value types are nullable.
 */
namespace Cyleno.Reporter.ReportEntities.CylenoBackupForMicrosoft365
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Cyleno.Reporter.Sdk;
    using Cyleno.Reporter.Sdk.BindingAttributes;

    [ReportEntity("5473d30e-9a3e-4732-a186-41915dd20958", "dsData", "OutputTableName")]
    public class VBMRestoreOperatorActivity
    {
        [Column("section_id")]
        public int? section_id { get; set; }

        [Column("row_id")]
        public Guid? row_id { get; set; }

        [Column("vbm_server_name")]
        public string vbm_server_name { get; set; }

        [Column("org_name")]
        public string org_name { get; set; }

        /// <summary>
        /// appl_type, restore_type and status each have a numeric counterpart further down
        /// (appl_type_id, restore_type_id, status_id). The class does not link each pair, so filter
        /// on one form consistently.
        /// </summary>
        [Column("appl_type")]
        public string appl_type { get; set; }

        [Column("client_host")]
        public string client_host { get; set; }

        [Column("restore_object")]
        public string restore_object { get; set; }

        [Column("start_time", TypeName = "datetime")]
        public DateTime? start_time { get; set; }

        [Column("initiated_by")]
        public string initiated_by { get; set; }

        [Column("restore_type")]
        public string restore_type { get; set; }

        [Column("source_path")]
        public string source_path { get; set; }

        [Column("item_name")]
        public string item_name { get; set; }

        /// <summary>
        /// item_size is long?, so a size of 5000000000, which is beyond int range, still fits.
        /// </summary>
        [Column("item_size")]
        public long? item_size { get; set; }

        [Column("target_path")]
        public string target_path { get; set; }

        [Column("reason")]
        public string reason { get; set; }

        [Column("status")]
        public string status { get; set; }

        [Column("vbm_server_id")]
        public long? vbm_server_id { get; set; }

        [Column("org_uid")]
        public Guid? org_uid { get; set; }

        [Column("appl_type_id")]
        public int? appl_type_id { get; set; }

        [Column("restore_type_id")]
        public int? restore_type_id { get; set; }

        [Column("status_id")]
        public int? status_id { get; set; }

        /// <summary>
        /// session_uid and session_time are kept separately from start_time, and the class does not
        /// relate the two times.
        /// </summary>
        [Column("session_uid")]
        public Guid? session_uid { get; set; }

        [Column("session_time", TypeName = "datetime")]
        public DateTime? session_time { get; set; }

        /// <summary>
        /// The four restore counters are each long? and may be null independently of one another.
        /// </summary>
        [Column("restore_mail")]
        public long? restore_mail { get; set; }

        [Column("restore_onedrive")]
        public long? restore_onedrive { get; set; }

        [Column("restore_site")]
        public long? restore_site { get; set; }

        [Column("restore_teams")]
        public long? restore_teams { get; set; }

        /// <summary>
        /// This is the only bool column among these entity classes.
        /// </summary>
        [Column("is_hours_period")]
        public bool? is_hours_period { get; set; }

        [Column("key")]
        public string key { get; set; }

        [Column("group")]
        public string group { get; set; }

        /// <summary>
        /// The grouping point is stored three ways: group_datetime as datetime, group_date as
        /// DateOnly and group_time as TimeSpan. Only group_datetime sets a TypeName.
        /// </summary>
        [Column("group_datetime", TypeName = "datetime")]
        public DateTime? group_datetime { get; set; }

        [Column("group_date")]
        public DateOnly? group_date { get; set; }

        [Column("group_time")]
        public TimeSpan? group_time { get; set; }

        /// <summary>
        /// value is int, unlike the decimal value in JobHistory and ProtectedObjects.
        /// </summary>
        [Column("value")]
        public int? value { get; set; }

        [Column("color")]
        public string color { get; set; }

    }
}
