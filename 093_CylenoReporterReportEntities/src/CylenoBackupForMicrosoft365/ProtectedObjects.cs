/*
 * Declares a column-mapped row shape for a report data set on protected objects. It carries server
 * and organization references, object identity and type, several backup timestamps, a job
 * reference and chart fields. Each Column attribute repeats its property's name. No value type
 * here is non-nullable, so any column may read as null. Like JobHistory, its value column is
 * decimal.
 */
namespace Cyleno.Reporter.ReportEntities.CylenoBackupForMicrosoft365
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Cyleno.Reporter.Sdk;
    using Cyleno.Reporter.Sdk.BindingAttributes;

    [ReportEntity("8fbca96b-df19-4f4d-bb40-30742b9e84ac", "dsData", "OutputTableName")]
    public class ProtectedObjects
    {
        [Column("section_id")]
        public int? section_id { get; set; }

        [Column("row_id")]
        public Guid? row_id { get; set; }

        [Column("vbm_server_id")]
        public long? vbm_server_id { get; set; }

        [Column("vbm_server_name")]
        public string vbm_server_name { get; set; }

        /// <summary>
        /// This is named org_uid here but organization_uid in JobHistory, so code that reads both
        /// classes has to use each class's own property name.
        /// </summary>
        [Column("org_uid")]
        public Guid? org_uid { get; set; }

        [Column("org_name")]
        public string org_name { get; set; }

        [Column("org_type")]
        public int? org_type { get; set; }

        [Column("object_uid")]
        public Guid? object_uid { get; set; }

        [Column("object_name")]
        public string object_name { get; set; }

        [Column("object_type")]
        public string object_type { get; set; }

        [Column("object_expanded_type")]
        public string object_expanded_type { get; set; }

        [Column("site_url")]
        public string site_url { get; set; }

        [Column("backup_repository")]
        public string backup_repository { get; set; }

        [Column("email")]
        public string email { get; set; }

        /// <summary>
        /// The four timestamps and last_backup_time are independent columns. Nothing in this class
        /// derives last_backup_time from the others, so any of them can be null on its own.
        /// </summary>
        [Column("mailbox_backedup_time", TypeName = "datetime")]
        public DateTime? mailbox_backedup_time { get; set; }

        [Column("archive_backedup_time", TypeName = "datetime")]
        public DateTime? archive_backedup_time { get; set; }

        [Column("onedrive_backedup_time", TypeName = "datetime")]
        public DateTime? onedrive_backedup_time { get; set; }

        [Column("personalsite_backedup_time", TypeName = "datetime")]
        public DateTime? personalsite_backedup_time { get; set; }

        [Column("last_backedup_time", TypeName = "datetime")]
        public DateTime? last_backedup_time { get; set; }

        [Column("object_status")]
        public string object_status { get; set; }

        [Column("job_uid")]
        public Guid? job_uid { get; set; }

        [Column("job_name")]
        public string job_name { get; set; }

        /// <summary>
        /// chart_category is a plain string alongside key and group; the class ties no values or
        /// ordering to it.
        /// </summary>
        [Column("chart_category")]
        public string chart_category { get; set; }

        [Column("key")]
        public string key { get; set; }

        [Column("group")]
        public string group { get; set; }

        /// <summary>
        /// This is decimal here as well, matching JobHistory rather than the int used by the
        /// remaining entities.
        /// </summary>
        [Column("value")]
        public decimal? value { get; set; }

        [Column("color")]
        public string color { get; set; }

        [Column("user_name")]
        public string user_name { get; set; }

        [Column("m365_group_name")]
        public string m365_group_name { get; set; }

        /// <summary>
        /// indent and summary_sort_order are short, so a value of 32768 or more does not fit and
        /// must not be mapped into these columns.
        /// </summary>
        [Column("indent")]
        public short? indent { get; set; }

        [Column("summary_sort_order")]
        public short? summary_sort_order { get; set; }

    }
}
