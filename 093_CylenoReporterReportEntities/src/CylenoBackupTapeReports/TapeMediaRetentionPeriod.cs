/*
 * Row shape for a tape media retention report, bound property by property through Column to
 * same-named columns. A row can describe one tape with its library, mp_name, media_set, state,
 * status, location, last write, capacity, free value and retention settings, alongside the key,
 * group, value and color set. All fields are nullable.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.ReportsContext.ReportEntities;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupTapeReports
{
    [ReportEntity("eed00cab-aef9-4c53-89f5-f86c50d8f6fb", "dsData", "OutputTableName")]
    public class TapeMediaRetentionPeriod
    {
        [Column("section_id")]
        public int? section_id { get; set; }

        [Column("row_id")]
        public Guid? row_id { get; set; }

        [Column("bp_server_id")]
        public long? bp_server_id { get; set; }

        [Column("bp_server_name")]
        public string bp_server_name { get; set; }

        [Column("lib_uid")]
        public Guid? lib_uid { get; set; }

        [Column("lib_name")]
        public string lib_name { get; set; }

        [Column("mp_uid")]
        public Guid? mp_uid { get; set; }

        [Column("mp_name")]
        public string mp_name { get; set; }

        [Column("media_set")]
        public string media_set { get; set; }

        [Column("tape_uid")]
        public Guid? tape_uid { get; set; }

        [Column("tape_name")]
        public string tape_name { get; set; }

        [Column("tape_state")]
        public string tape_state { get; set; }

        [Column("tape_status")]
        public string tape_status { get; set; }

        [Column("location")]
        public string location { get; set; }

        [Column("last_write", TypeName = "datetime")]
        public DateTime? last_write { get; set; }

        /// <summary>
        /// capacity and free are Int64 (long), so values beyond int's 2,147,483,647 fit. Either one
        /// may be null, so any arithmetic on them needs both present.
        /// </summary>
        [Column("capacity")]
        public Int64? capacity { get; set; }

        [Column("free")]
        public Int64? free { get; set; }

        /// <summary>
        /// retention_period is text while expiration_type and expiration_date are typed, so of
        /// these only expiration_date orders chronologically.
        /// </summary>
        [Column("retention_period")]
        public string retention_period { get; set; }

        [Column("expiration_type")]
        public int? expiration_type { get; set; }

        [Column("expiration_date", TypeName = "datetime")]
        public DateTime? expiration_date { get; set; }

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
