/*
 * Describes one row of an alarms overview report as plain properties, each bound by a Column
 * attribute to a column of the same name. The ReportEntity attribute attaches an identifier string
 * and the names "dsData" and "OutputTableName" to the type. Every property is nullable or a
 * string, so any column may be null. Per-alarm detail fields and count fields sit in the same row
 * shape as a generic key, group_string, group_datetime, value and color set.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.ReportsContext.ReportEntities;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupOverview
{
    [ReportEntity("de673316-d242-460f-b181-d95042ee625c", "dsData", "OutputTableName")]
    public class BackupAlarmsOverview
    {
        [Column("section_id")]
        public int? section_id { get; set; }

        [Column("row_id")]
        public Guid? row_id { get; set; }

        [Column("object_name")]
        public string object_name { get; set; }

        [Column("object_type")]
        public string object_type { get; set; }

        [Column("alarm_name")]
        public string alarm_name { get; set; }

        [Column("alarm_severity")]
        public string alarm_severity { get; set; }

        [Column("trigger")]
        public string trigger { get; set; }

        /// <summary>
        /// TypeName pins the store column type to datetime instead of leaving it to be inferred
        /// from DateTime.
        /// </summary>
        [Column("time", TypeName = "datetime")]
        public DateTime? time { get; set; }

        [Column("current_status")]
        public string current_status { get; set; }

        [Column("backup_server")]
        public string backup_server { get; set; }

        [Column("warnings")]
        public int? warnings { get; set; }

        [Column("errors")]
        public int? errors { get; set; }

        [Column("job_failures")]
        public int? job_failures { get; set; }

        [Column("job_warnings")]
        public int? job_warnings { get; set; }

        [Column("total_triggered")]
        public int? total_triggered { get; set; }

        [Column("total_objects")]
        public int? total_objects { get; set; }

        [Column("key")]
        public string key { get; set; }

        [Column("group_string")]
        public string group_string { get; set; }

        /// <summary>
        /// DateOnly keeps only the calendar day, so unlike time this column carries no time of day.
        /// </summary>
        [Column("group_datetime")]
        public DateOnly? group_datetime { get; set; }

        [Column("value")]
        public int? value { get; set; }

        [Column("color")]
        public string color { get; set; }
    }
}
