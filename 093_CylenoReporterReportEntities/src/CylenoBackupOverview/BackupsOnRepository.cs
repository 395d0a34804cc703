/*
 * Describes a report result row that is read column by column through Column attributes, with
 * every property nullable. One row shape carries repository figures (capacity and space, plus cap_
 * counterparts), backup sizes by kind, per-workload restore point counts and sizes, extent
 * details, counters such as repo_number and vm_number, and a trailing set of key, group, value, rn
 * and color. No value is derived inside the class; each comes straight from its column.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupOverview
{
    [ReportEntity("2686c99e-44b4-4b13-a390-189e1252fc8a","dsData","OutputTableName")]
    public class BackupsOnRepository
    {
        [Column("section_id")]
        public Int32? section_id { get; set; }
        [Column("row_id")]
        public Guid? row_id { get; set; }
        [Column("repo_uid")]
        public Guid? repo_uid { get; set; }
        [Column("repo_id")]
        public Int64? repo_id { get; set; }
        [Column("repo_name")]
        public String? repo_name { get; set; }
        [Column("type_id")]
        public Int32? type_id { get; set; }
        [Column("type_name")]
        public String? type_name { get; set; }
        [Column("bp_server_id")]
        public Int64? bp_server_id { get; set; }
        [Column("bp_server_name")]
        public String? bp_server_name { get; set; }
        /// <summary>
        /// capacity, free_space and used_space, and the cap_ trio below them, are separate Int64
        /// columns, so a capacity of 500 with free_space 200 need not arrive with used_space 300
        /// unless the query makes it so.
        /// </summary>
        [Column("capacity")]
        public Int64? capacity { get; set; }
        [Column("free_space")]
        public Int64? free_space { get; set; }
        [Column("used_space")]
        public Int64? used_space { get; set; }
        [Column("cap_capacity")]
        public Int64? cap_capacity { get; set; }
        [Column("cap_free_space")]
        public Int64? cap_free_space { get; set; }
        [Column("cap_used_space")]
        public Int64? cap_used_space { get; set; }
        [Column("vm_backup_size")]
        public Int64? vm_backup_size { get; set; }
        [Column("comp_backup_size")]
        public Int64? comp_backup_size { get; set; }
        [Column("file_backup_size")]
        public Int64? file_backup_size { get; set; }
        [Column("file_backup_cache_size")]
        public Int64? file_backup_cache_size { get; set; }
        [Column("appl_backup_size")]
        public Int64? appl_backup_size { get; set; }
        [Column("obj_backup_size")]
        public Int64? obj_backup_size { get; set; }
        [Column("obj_backup_cache_size")]
        public Int64? obj_backup_cache_size { get; set; }
        [Column("workload_uid")]
        public Guid? workload_uid { get; set; }
        [Column("workload_name")]
        public String? workload_name { get; set; }
        /// <summary>
        /// total_points is read from its own column, not computed from full_points and incr_points,
        /// and the same holds for total_size against full_size and incr_size.
        /// </summary>
        [Column("full_points")]
        public Int64? full_points { get; set; }
        [Column("incr_points")]
        public Int64? incr_points { get; set; }
        [Column("total_points")]
        public Int64? total_points { get; set; }
        /// <summary>
        /// encrypted_points is a string while the other point figures are Int64, so it holds
        /// whatever text the query returns.
        /// </summary>
        [Column("encrypted_points")]
        public String? encrypted_points { get; set; }
        [Column("full_size")]
        public Int64? full_size { get; set; }
        [Column("incr_size")]
        public Int64? incr_size { get; set; }
        [Column("total_size")]
        public Int64? total_size { get; set; }
        /// <summary>
        /// parent_jobs and source_items are single strings, so each row carries them as one text
        /// value.
        /// </summary>
        [Column("parent_jobs")]
        public String? parent_jobs { get; set; }
        /// <summary>
        /// latest_rp_date declares datetime as its store type through TypeName.
        /// </summary>
        [Column("latest_rp_date", TypeName = "datetime")]
        public DateTime? latest_rp_date { get; set; }
        [Column("extent_entity_id")]
        public Int64? extent_entity_id { get; set; }
        [Column("extent_type")]
        public String? extent_type { get; set; }
        [Column("extent_name")]
        public String? extent_name { get; set; }
        [Column("source_items")]
        public String? source_items { get; set; }
        [Column("file_mask")]
        public String? file_mask { get; set; }
        [Column("file_encryption")]
        public String? file_encryption { get; set; }
        /// <summary>
        /// repo_number through obj_number are Int32 counts, narrower than the Int64 size columns
        /// above them.
        /// </summary>
        [Column("repo_number")]
        public Int32? repo_number { get; set; }
        [Column("sobr_number")]
        public Int32? sobr_number { get; set; }
        [Column("vm_number")]
        public Int32? vm_number { get; set; }
        [Column("comp_number")]
        public Int32? comp_number { get; set; }
        [Column("file_number")]
        public Int32? file_number { get; set; }
        [Column("appl_number")]
        public Int32? appl_number { get; set; }
        [Column("obj_number")]
        public Int32? obj_number { get; set; }
        [Column("key")]
        public String? key { get; set; }
        [Column("group")]
        public String? group { get; set; }
        /// <summary>
        /// value is a Decimal here, unlike the Int32 and Int64 value columns of the other entities,
        /// so it can carry fractional amounts without binary floating-point rounding.
        /// </summary>
        [Column("value")]
        public Decimal? value { get; set; }
        /// <summary>
        /// rn is read from the query like the other columns; this class neither assigns it nor
        /// orders rows by it.
        /// </summary>
        [Column("rn")]
        public Int32? rn { get; set; }
        [Column("color")]
        public String? color { get; set; }
    }
}
