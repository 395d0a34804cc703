/*
 * Row shape for an exported tapes report, bound property by property through Column to same-named
 * columns. Each row can name a tape with its library, media set and pool, a job_uid and job_name,
 * and a date_of_export, plus the key, group, value and color set. All fields are nullable.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.ReportsContext.ReportEntities;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupTapeReports
{
    [ReportEntity("1ad8d011-fe59-435a-aa49-d96a42520241", "dsData", "OutputTableName")]
    public class ExportedTapes
    {
        [Column("section_id")]
        public int? section_id { get; set; }

        [Column("row_id")]
        public Guid? row_id { get; set; }

        [Column("bp_server_id")]
        public long? bp_server_id { get; set; }

        [Column("bp_server_name")]
        public string bp_server_name { get; set; }

        [Column("tape_library_uid")]
        public Guid? tape_library_uid { get; set; }

        [Column("tape_library_name")]
        public string tape_library_name { get; set; }

        [Column("tape_id")]
        public string tape_id { get; set; }

        [Column("media_set")]
        public string media_set { get; set; }

        [Column("media_pool")]
        public string media_pool { get; set; }

        /// <summary>
        /// expiration_type is a bare int code whose meanings are not defined in this type, and it
        /// sits beside expiration_date, which may be null.
        /// </summary>
        [Column("expiration_type")]
        public int? expiration_type { get; set; }

        [Column("expiration_date", TypeName = "datetime")]
        public DateTime? expiration_date { get; set; }

        [Column("job_uid")]
        public Guid? job_uid { get; set; }

        [Column("job_name")]
        public string job_name { get; set; }

        /// <summary>
        /// Both this and expiration_date are pinned to the datetime column type rather than
        /// inferred from DateTime.
        /// </summary>
        [Column("date_of_export", TypeName = "datetime")]
        public DateTime? date_of_export { get; set; }

        [Column("exp_tape_number")]
        public int? exp_tape_number { get; set; }

        [Column("key")]
        public string key { get; set; }

        [Column("group")]
        public string group { get; set; }

        [Column("value")]
        public int? value { get; set; }

        [Column("color")]
        public string color { get; set; }
    }
}
