/*
 * Describes one row of the over-provisioned repository report as a single flat type. It holds the
 * physical repository figures (ph_repo_*), the cloud repository figures, the point_* values, and a
 * generic key, value, group, color, time and chart_order set. Each property maps through Column to
 * a column with the same name, and every value-type property is nullable. Whole-number columns use
 * long? or int?, and the fractional ones, such as the ratios, slopes, intercepts and quotas, use
 * decimal?, which keeps base-10 digits exact.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoCloudConnect;

[ReportEntity("8915dd78-7665-43d8-896a-a503db813c3d", "dsData", "OutputTableName")]
public class BackupOverProvisionedRepositories
{

    /// <summary>
    /// In this class section_id is long?, but the other entities in this document type it as int?.
    /// A value above 2,147,483,647 fits only here.
    /// </summary>
    [Column("section_id")]
    public long? section_id { get; set; }

    [Column("row_id")]
    public Guid? row_id { get; set; }

    [Column("bak_server_id")]
    public long? bak_server_id { get; set; }

    [Column("bak_server_name")]
    public string bak_server_name { get; set; }

    [Column("ph_repo_id")]
    public long? ph_repo_id { get; set; }

    [Column("ph_repo_name")]
    public string ph_repo_name { get; set; }

    [Column("repo_concatenated")]
    public string repo_concatenated { get; set; }

    [Column("ph_repo_capacity")]
    public long? ph_repo_capacity { get; set; }

    [Column("ph_repo_free_space")]
    public long? ph_repo_free_space { get; set; }

    /// <summary>
    /// The capacity and free space columns are long?, while ph_repo_provisioned is decimal?.
    /// Arithmetic that mixes them promotes the long values to decimal.
    /// </summary>
    [Column("ph_repo_provisioned")]
    public decimal? ph_repo_provisioned { get; set; }

    [Column("ph_repo_vms_count")]
    public long? ph_repo_vms_count { get; set; }

    [Column("ph_repo_provision_ratio")]
    public decimal? ph_repo_provision_ratio { get; set; }

    [Column("ph_repo_intercept")]
    public decimal? ph_repo_intercept { get; set; }

    [Column("ph_repo_slope")]
    public decimal? ph_repo_slope { get; set; }

    /// <summary>
    /// ph_repo_the_end is long?, but cloud_repository_the_end further down is int?. Comparing the
    /// two widens the int side.
    /// </summary>
    [Column("ph_repo_the_end")]
    public long? ph_repo_the_end { get; set; }

    [Column("ph_repo_used_space_percent_limit")]
    public decimal? ph_repo_used_space_percent_limit { get; set; }

    [Column("cloud_repository_id")]
    public long? cloud_repository_id { get; set; }

    [Column("cloud_repository_name")]
    public string cloud_repository_name { get; set; }

    [Column("quota")]
    public decimal? quota { get; set; }

    [Column("used_quota")]
    public decimal? used_quota { get; set; }

    [Column("vms_count")]
    public long? vms_count { get; set; }

    [Column("free_space")]
    public decimal? free_space { get; set; }

    [Column("cloud_repository_intercept")]
    public decimal? cloud_repository_intercept { get; set; }

    [Column("cloud_repository_slope")]
    public decimal? cloud_repository_slope { get; set; }

    [Column("cloud_repository_the_end")]
    public int? cloud_repository_the_end { get; set; }

    [Column("cloud_repository_used_space_percent_limit")]
    public decimal? cloud_repository_used_space_percent_limit { get; set; }

    [Column("top_util")]
    public long? top_util { get; set; }

    [Column("top_ratio")]
    public long? top_ratio { get; set; }

    [Column("bot_ratio")]
    public long? bot_ratio { get; set; }

    /// <summary>
    /// point_timestamp is the only property here with TypeName datetime. The time property further
    /// down is DateOnly? and has no TypeName.
    /// </summary>
    [Column("point_timestamp", TypeName = "datetime")]
    public DateTime? point_timestamp { get; set; }

    [Column("point_freespace")]
    public decimal? point_freespace { get; set; }

    [Column("point_used")]
    public decimal? point_used { get; set; }

    [Column("point_used_quota")]
    public decimal? point_used_quota { get; set; }

    [Column("point_provisioned")]
    public decimal? point_provisioned { get; set; }

    [Column("point_freespace_trendline")]
    public decimal? point_freespace_trendline { get; set; }

    [Column("is_overprovisioned")]
    public bool? is_overprovisioned { get; set; }

    [Column("no_of_cloud_repos")]
    public long? no_of_cloud_repos { get; set; }

    [Column("key")]
    public string key { get; set; }
    [Column("value")]
    public decimal? value { get; set; }
    /// <summary>
    /// group is only a contextual keyword in C#, so it compiles as a property name and is reached
    /// through member access such as row.group.
    /// </summary>
    [Column("group")]
    public string group { get; set; }
    [Column("color")]
    public string color { get; set; }
    [Column("time")]
    public DateOnly? time { get; set; }
    [Column("chart_order")]
    public int? chart_order { get; set; }
}
