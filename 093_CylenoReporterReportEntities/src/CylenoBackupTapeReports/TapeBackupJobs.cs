/*
 * Row shape for a tape backup jobs report, with each property bound by Column to its same-named
 * column. A row pairs a job (bp_job_uid, bp_job_name) with a tape and a server, and carries counts
 * and sizes. Unlike most of the other tape entities it has no key, group, value or color fields.
 * All fields are nullable.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.ReportsContext.ReportEntities;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupTapeReports
{
    [ReportEntity("14ae6dfe-9b94-4092-b4fa-3748eee7d1a5", "dsData", "OutputTableName")]
    public class TapeBackupJobs
    {
        [Column("section_id")]
        public int? section_id { get; set; }

        [Column("row_id")]
        public Guid? row_id { get; set; }

        [Column("bp_server_id")]
        public long? bp_server_id { get; set; }

        [Column("bp_server_name")]
        public string bp_server_name { get; set; }

        [Column("bp_job_uid")]
        public Guid? bp_job_uid { get; set; }

        [Column("bp_job_name")]
        public string bp_job_name { get; set; }

        [Column("bp_tape_bp_uid")]
        public Guid? bp_tape_bp_uid { get; set; }

        [Column("bp_tape_name")]
        public string bp_tape_name { get; set; }

        [Column("creation_time", TypeName = "datetime")]
        public DateTime? creation_time { get; set; }

        [Column("vm_cnt")]
        public int? vm_cnt { get; set; }

        /// <summary>
        /// tapes is free text, while tapes_cnt holds a separate count; nothing in this type keeps
        /// the two consistent.
        /// </summary>
        [Column("tapes")]
        public string tapes { get; set; }

        [Column("tape_storage_uid")]
        public Guid? tape_storage_uid { get; set; }

        [Column("bak_type")]
        public string bak_type { get; set; }

        [Column("vm_on_disks")]
        public int? vm_on_disks { get; set; }

        [Column("vm_on_tapes")]
        public int? vm_on_tapes { get; set; }

        /// <summary>
        /// decimal keeps the size exact without binary rounding, unlike the integer counts around
        /// it.
        /// </summary>
        [Column("tape_data_size")]
        public decimal? tape_data_size { get; set; }

        [Column("tapes_cnt")]
        public int? tapes_cnt { get; set; }

        [Column("workload_name")]
        public string workload_name { get; set; }
    }
}
