/*
 * Describes one row of a tape report as a flat class with no logic and no shared state. The Column
 * attribute binds each property to a column with the same name as the property, and every
 * value-type property is Nullable so that a null column value can be held. long? holds the size
 * columns and the incr, full and rp counts, Guid? holds row_id and the uid columns, and DateTime?
 * holds the four datetime columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupTapeReports;

/// <summary>
/// Each entity class in this document passes a different identifier string here, followed by the
/// same two names, "dsData" and "OutputTableName".
/// </summary>
[ReportEntity("ef6cd613-e6e7-455b-abf5-28828efc1d92", "dsData", "OutputTableName")]
public class BackupTapeFiles
{
    /// <summary>
    /// Every entity declared here has section_id and row_id. row_id is always Guid?, and section_id
    /// is int? in this class.
    /// </summary>
    [Column("section_id")]
    public int? section_id { get; set; }

    [Column("row_id")]
    public Guid? row_id { get; set; }


    [Column("bp_server_id")]
    public long? bp_server_id { get; set; }


    [Column("bp_server_name")]
    public string bp_server_name { get; set; }


    [Column("tapae_uid")]
    public Guid? tapae_uid { get; set; }


    [Column("tapae_barcode")]
    public string tapae_barcode { get; set; }


    [Column("tapa_capacity")]
    public long? tapa_capacity { get; set; }


    [Column("tapae_free_space")]
    public long? tapae_free_space { get; set; }


    [Column("used_space")]
    public long? used_space { get; set; }


    /// <summary>
    /// TypeName fixes the column's store type as datetime instead of the default for DateTime.
    /// Every DateTime? property in this class uses the same setting.
    /// </summary>
    [Column("tapae_expiration", TypeName = "datetime")]
    public DateTime? tapae_expiration { get; set; }


    [Column("tapae_expiration_type")]
    public int? tapae_expiration_type { get; set; }


    [Column("computers_stored_size")]
    public long? computers_stored_size { get; set; }


    [Column("vms_stored_size")]
    public long? vms_stored_size { get; set; }


    [Column("others_stored_size")]
    public long? others_stored_size { get; set; }


    [Column("total_size")]
    public long? total_size { get; set; }


    [Column("object_uid")]
    public Guid? object_uid { get; set; }


    [Column("object_name")]
    public string object_name { get; set; }


    [Column("object_type")]
    public int? object_type { get; set; }


    [Column("object_platform")]
    public Guid? object_platform { get; set; }


    /// <summary>
    /// Int16? only holds -32,768 to 32,767, so a value such as 40,000 would not fit in
    /// per_obj_only.
    /// </summary>
    [Column("per_obj_only")]
    public Int16? per_obj_only { get; set; }


    [Column("in_jobs")]
    public string in_jobs { get; set; }


    [Column("incr_size")]
    public long? incr_size { get; set; }


    [Column("full_size")]
    public long? full_size { get; set; }


    [Column("incr_count")]
    public long? incr_count { get; set; }


    [Column("full_count")]
    public long? full_count { get; set; }


    [Column("rp_count")]
    public long? rp_count { get; set; }


    [Column("latest_write_time", TypeName = "datetime")]
    public DateTime? latest_write_time { get; set; }


    [Column("backup_date", TypeName = "datetime")]
    public DateTime? backup_date { get; set; }


    [Column("bs_license_behaviour")]
    public int? bs_license_behaviour { get; set; }


    [Column("incr_rp_splitted")]
    public bool? incr_rp_splitted { get; set; }


    [Column("full_rp_splitted")]
    public bool? full_rp_splitted { get; set; }


    [Column("expiration_status_d", TypeName = "datetime")]
    public DateTime? expiration_status_d { get; set; }


    [Column("expiration_status_t")]
    public int? expiration_status_t { get; set; }


    [Column("show")]
    public bool? show { get; set; }


    [Column("tape_library_name")]
    public string tape_library_name { get; set; }


    [Column("media_pool_uid")]
    public Guid? media_pool_uid { get; set; }


    [Column("media_pool_name")]
    public string media_pool_name { get; set; }


    /// <summary>
    /// Unlike incr_count, full_count and rp_count, this count is int?, so its maximum is
    /// 2,147,483,647.
    /// </summary>
    [Column("no_of_empty_tapes")]
    public int? no_of_empty_tapes { get; set; }

}
