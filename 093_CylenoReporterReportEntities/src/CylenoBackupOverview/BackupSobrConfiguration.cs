/*
 * Describes a report result row that is read through Column attributes; every property is
 * nullable, so rows with NULL columns still load. A single shape carries per-extent details such
 * as sizes, file counts and settings held as strings, aggregate counts such as sobrs and the tier
 * counts, and a trailing set of key, group, value, color and time. Which columns a given row fills
 * is decided by the query, since the class assigns nothing.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupOverview
{
    [ReportEntity("0d29c971-e1e3-4269-ac65-87c8daf0623f","dsData","OutputTableName")]
    public class BackupSobrConfiguration
    {
        [Column("section_id")]
        public Int32? section_id { get; set; }
        [Column("row_id")]
        public Guid? row_id { get; set; }
        [Column("sobr_id")]
        public Int32? sobr_id { get; set; }
        [Column("scale_out_repository_name")]
        public String? scale_out_repository_name { get; set; }
        /// <summary>
        /// bp_server_id is Int64 here, while sobr_id and extent_id are Int32.
        /// </summary>
        [Column("bp_server_id")]
        public Int64? bp_server_id { get; set; }
        [Column("bp_server_name")]
        public String? bp_server_name { get; set; }
        [Column("extent_id")]
        public Int32? extent_id { get; set; }
        [Column("extent_uid")]
        public Guid? extent_uid { get; set; }
        [Column("extent_name")]
        public String? extent_name { get; set; }
        [Column("extent_type")]
        public String? extent_type { get; set; }
        [Column("repository_type_id")]
        public Int32? repository_type_id { get; set; }
        [Column("repository_type")]
        public String? repository_type { get; set; }
        /// <summary>
        /// capacity, free_space and used_space are read as three separate Int64 columns, and this
        /// class does not reconcile them.
        /// </summary>
        [Column("capacity")]
        public Int64? capacity { get; set; }
        [Column("free_space")]
        public Int64? free_space { get; set; }
        [Column("used_space")]
        public Int64? used_space { get; set; }
        /// <summary>
        /// The three tier data figures are separate Int64 values; nothing here sums them or
        /// compares them with used_space.
        /// </summary>
        [Column("perf_tier_data")]
        public Int64? perf_tier_data { get; set; }
        [Column("capa_tier_data")]
        public Int64? capa_tier_data { get; set; }
        [Column("arch_tier_data")]
        public Int64? arch_tier_data { get; set; }
        [Column("full_file_count")]
        public Int32? full_file_count { get; set; }
        [Column("full_file_size")]
        public Int64? full_file_size { get; set; }
        [Column("incr_file_count")]
        public Int32? incr_file_count { get; set; }
        [Column("incr_file_size")]
        public Int64? incr_file_size { get; set; }
        [Column("region")]
        public String? region { get; set; }
        [Column("container")]
        public String? container { get; set; }
        [Column("max_conc_tasks")]
        public Int32? max_conc_tasks { get; set; }
        /// <summary>
        /// immutability, encryption and deep_archive are strings rather than booleans, so they hold
        /// whatever text the query supplies.
        /// </summary>
        [Column("immutability")]
        public String? immutability { get; set; }
        [Column("encryption")]
        public String? encryption { get; set; }
        [Column("infr_access_storage")]
        public String? infr_access_storage { get; set; }
        [Column("stor_cons_limit")]
        public Int64? stor_cons_limit { get; set; }
        [Column("deep_archive")]
        public String? deep_archive { get; set; }
        [Column("bp_files_to_store")]
        public String? bp_files_to_store { get; set; }
        /// <summary>
        /// timestamp declares datetime as its store type through TypeName, unlike time further
        /// down, which has no TypeName.
        /// </summary>
        [Column("timestamp", TypeName = "datetime")]
        public DateTime? timestamp { get; set; }
        [Column("order_number")]
        public Int32? order_number { get; set; }
        [Column("sobrs")]
        public Int32? sobrs { get; set; }
        [Column("perf_tiers")]
        public Int32? perf_tiers { get; set; }
        [Column("capa_tiers")]
        public Int32? capa_tiers { get; set; }
        [Column("arch_tiers")]
        public Int32? arch_tiers { get; set; }
        [Column("jobs")]
        public Int32? jobs { get; set; }
        [Column("workloads")]
        public Int32? workloads { get; set; }
        /// <summary>
        /// utilization_ratio is the only floating-point property in this class, and it is read from
        /// its own column rather than computed from capacity and used_space.
        /// </summary>
        [Column("utilization_ratio")]
        public Double? utilization_ratio { get; set; }
        [Column("policy_performance")]
        public Int32? policy_performance { get; set; }
        [Column("policy_data_locality")]
        public Int32? policy_data_locality { get; set; }
        [Column("key")]
        public String? key { get; set; }
        [Column("group")]
        public String? group { get; set; }
        /// <summary>
        /// value is Int64 here, wider than the Int32 value column in the exclusions entity.
        /// </summary>
        [Column("value")]
        public Int64? value { get; set; }
        [Column("color")]
        public String? color { get; set; }
        /// <summary>
        /// time is a DateOnly, so it holds only a calendar date, with no time-of-day part.
        /// </summary>
        [Column("time")]
        public DateOnly? time { get; set; }
    }
}
