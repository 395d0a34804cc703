/*
 * Describes one row of a protected-VM job schedule report as a class with no behaviour. A row
 * carries the VM and host, the job with its type, retention and schedule details, and the backup
 * server. Key, group, value and color columns sit in the same flat row. Column attributes bind
 * every property by name, and ReportEntity registers the class with "dsData" and
 * "OutputTableName". Value-type properties are nullable, so unused columns stay null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.ReportEntities.ReportEntityRegistration;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupOverview
{
    [ReportEntity("6235f7c9-d2eb-4f75-83f5-4571aeb215b5", "dsData", "OutputTableName")]
    public class ProtectedVMsJobSchedule
    {
        [Column("section_id")]
        public short? section_id { get; set; }

        [Column("row_id")]
        public Guid? row_id { get; set; }

        [Column("object_id")]
        public Int64? object_id { get; set; }

        [Column("vm_name")]
        public string vm_name { get; set; }

        [Column("host_name")]
        public string host_name { get; set; }

        [Column("job_uid")]
        public Guid? job_uid { get; set; }

        [Column("job_name")]
        public string job_name { get; set; }

        [Column("job_type")]
        public string job_type { get; set; }

        [Column("retention_policy")]
        public int? retention_policy { get; set; }

        [Column("schedule_type")]
        public string schedule_type { get; set; }

        [Column("runs_on")]
        public string runs_on { get; set; }

        [Column("kind")]
        public string kind { get; set; }

        /// <summary>
        /// time is kept as text rather than as a DateTime or TimeSpan, so any parsing or ordering
        /// by time has to happen outside this class.
        /// </summary>
        [Column("time")]
        public string time { get; set; }

        [Column("period")]
        public int? period { get; set; }

        [Column("full_bak")]
        public string full_bak { get; set; }

        [Column("retention_type")]
        public string retention_type { get; set; }

        [Column("bp_server_id")]
        public Int64? bp_server_id { get; set; }

        [Column("bs_name")]
        public string bs_name { get; set; }

        /// <summary>
        /// The job type is held twice, as text in job_type and as an int here, in separate columns
        /// that nothing in this class links.
        /// </summary>
        [Column("job_type_int")]
        public int? job_type_int { get; set; }

        /// <summary>
        /// is_continuous is a string, not a bool, so its values are whatever text the column holds.
        /// </summary>
        [Column("is_continuous")]
        public string is_continuous { get; set; }

        [Column("vm_num")]
        public int? vm_num { get; set; }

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
