/*
 * Row shape for a GFS tape configuration report, with each property bound by Column to its
 * same-named column. A row joins tape and media pool fields, the job and server, schedule and
 * export strings for daily through yearly periods, and expiration fields. All fields are nullable,
 * and there is no key, group, value or color set here.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.ReportsContext.ReportEntities;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupTapeReports
{
    [ReportEntity("44115f06-f91d-4a0f-a057-84ac6bfb42d0", "dsData", "OutputTableName")]
    public class TapeGFSConfiguration
    {
        [Column("section_id")]
        public int? section_id { get; set; }

        [Column("row_id")]
        public Guid? row_id { get; set; }

        [Column("gmp_uid")]
        public Guid? gmp_uid { get; set; }

        [Column("tape_uid")]
        public Guid? tape_uid { get; set; }

        [Column("tape_name")]
        public string tape_name { get; set; }

        [Column("tape_state")]
        public string tape_state { get; set; }

        [Column("media_pool_name")]
        public string media_pool_name { get; set; }

        [Column("media_pool")]
        public string media_pool { get; set; }

        [Column("media_set_type")]
        public string media_set_type { get; set; }

        [Column("total_tapes")]
        public long? total_tapes { get; set; }

        [Column("free_tapes")]
        public long? free_tapes { get; set; }

        /// <summary>
        /// A nullable bool has three states, so a null column stays distinct from false and must be
        /// handled before the value can be used as a plain condition.
        /// </summary>
        [Column("add_tapes_from_free_media_pool")]
        public bool? add_tapes_from_free_media_pool { get; set; }

        [Column("media_set")]
        public string media_set { get; set; }

        [Column("ass_tapes")]
        public long? ass_tapes { get; set; }

        [Column("retention_value")]
        public long? retention_value { get; set; }

        [Column("append_files")]
        public string append_files { get; set; }

        [Column("export_vault_id")]
        public string export_vault_id { get; set; }

        [Column("libs")]
        public string libs { get; set; }

        [Column("bp_server_id")]
        public long? bp_server_id { get; set; }

        [Column("bp_server_name")]
        public string bp_server_name { get; set; }

        [Column("media_pool_uid")]
        public Guid? media_pool_uid { get; set; }

        [Column("job_uid")]
        public Guid? job_uid { get; set; }

        [Column("job_name")]
        public string job_name { get; set; }

        [Column("tape_job_source")]
        public string tape_job_source { get; set; }

        /// <summary>
        /// Each of the five *_shed and five export_* fields is its own string column, so their text
        /// format is whatever the source column holds.
        /// </summary>
        [Column("daily_shed")]
        public string daily_shed { get; set; }

        [Column("weekly_shed")]
        public string weekly_shed { get; set; }

        [Column("monthly_shed")]
        public string monthly_shed { get; set; }

        [Column("quarterly_shed")]
        public string quarterly_shed { get; set; }

        [Column("yearly_shed")]
        public string yearly_shed { get; set; }

        [Column("export_daily")]
        public string export_daily { get; set; }

        [Column("export_weekly")]
        public string export_weekly { get; set; }

        [Column("export_monthly")]
        public string export_monthly { get; set; }

        [Column("export_quarterly")]
        public string export_quarterly { get; set; }

        [Column("export_yearly")]
        public string export_yearly { get; set; }

        [Column("version")]
        public string version { get; set; }

        /// <summary>
        /// expiration_date is a long here, not a DateTime as in ExportedTapes and
        /// TapeMediaRetentionPeriod, and it has no datetime TypeName, so comparing it with those
        /// needs a conversion.
        /// </summary>
        [Column("expiration_date")]
        public long? expiration_date { get; set; }

        [Column("expired_in_next_hours")]
        public long? expired_in_next_hours { get; set; }

        [Column("expired_data_text")]
        public string expired_data_text { get; set; }

        /// <summary>
        /// expired_data_text is a string and expired_data_seconds a long; only the long orders
        /// numerically, since as text "100" sorts before "20".
        /// </summary>
        [Column("expired_data_seconds")]
        public long? expired_data_seconds { get; set; }
    }
}
