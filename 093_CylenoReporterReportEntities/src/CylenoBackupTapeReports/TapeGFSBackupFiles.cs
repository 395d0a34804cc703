/*
 * Row shape for a GFS tape backup files report, bound property by property through Column to
 * same-named columns. A row can carry per-VM restore point detail, per-row counts and sizes,
 * running totals, and a generic name/value set with ordercol, key, group, color and datatype.
 * Every field is nullable, so a row may fill one set and leave the rest null.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.ReportsContext.ReportEntities;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupTapeReports
{
    [ReportEntity("bd342439-25ee-454b-aeda-ec3078aa7088", "dsData", "OutputTableName")]
    public class TapeGFSBackupFiles
    {
        [Column("section_id")]
        public int? section_id { get; set; }

        [Column("row_id")]
        public Guid? row_id { get; set; }

        [Column("gmp_uid")]
        public Guid? gmp_uid { get; set; }

        [Column("bp_server_id")]
        public long? bp_server_id { get; set; }

        [Column("bp_server_name")]
        public string bp_server_name { get; set; }

        [Column("media_pool_name")]
        public string media_pool_name { get; set; }

        [Column("libs")]
        public string libs { get; set; }

        [Column("job_uid")]
        public Guid? job_uid { get; set; }

        [Column("job_name")]
        public string job_name { get; set; }

        [Column("vm_uid")]
        public Guid? vm_uid { get; set; }

        [Column("vm_name")]
        public string vm_name { get; set; }

        /// <summary>
        /// backup_date_utc, rest_point_date and job_date are all pinned to the datetime column
        /// type, which stores no offset, so whether a value is UTC rests on whatever fills the
        /// column.
        /// </summary>
        [Column("backup_date_utc", TypeName = "datetime")]
        public DateTime? backup_date_utc { get; set; }

        [Column("tape_job_source")]
        public string tape_job_source { get; set; }

        /// <summary>
        /// media_set_type is numeric here but a string in TapeGFSConfiguration, so values from the
        /// two entities need conversion before they can be compared.
        /// </summary>
        [Column("media_set_type")]
        public long? media_set_type { get; set; }

        [Column("tapes")]
        public string tapes { get; set; }

        [Column("vms_count")]
        public long? vms_count { get; set; }

        [Column("rest_point_date", TypeName = "datetime")]
        public DateTime? rest_point_date { get; set; }

        [Column("job_date", TypeName = "datetime")]
        public DateTime? job_date { get; set; }

        [Column("vms_restore_points_count")]
        public long? vms_restore_points_count { get; set; }

        /// <summary>
        /// long holds up to 9,223,372,036,854,775,807, so large sizes and totals fit without
        /// overflow.
        /// </summary>
        [Column("backup_size")]
        public long? backup_size { get; set; }

        [Column("files_count")]
        public long? files_count { get; set; }

        [Column("rp_count")]
        public long? rp_count { get; set; }

        [Column("total_restore_points_count")]
        public long? total_restore_points_count { get; set; }

        [Column("total_backup_size")]
        public long? total_backup_size { get; set; }

        [Column("total_files_count")]
        public long? total_files_count { get; set; }

        [Column("media_set")]
        public string media_set { get; set; }

        [Column("name")]
        public string name { get; set; }

        /// <summary>
        /// value is decimal here, where most sibling report entities use int, so fractional values
        /// are kept.
        /// </summary>
        [Column("value")]
        public decimal? value { get; set; }

        [Column("ordercol")]
        public Int16? ordercol { get; set; }

        [Column("key")]
        public string key { get; set; }

        [Column("group")]
        public string group { get; set; }

        [Column("color")]
        public string color { get; set; }

        [Column("datatype")]
        public Int16? datatype { get; set; }
    }
}
