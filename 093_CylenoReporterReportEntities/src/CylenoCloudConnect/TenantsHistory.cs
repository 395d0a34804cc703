/*
 * Describes one row of the tenants history report. It combines per-repository detail for a tenant
 * with the *_summary totals and a users_overview label and value pair. The detail covers quota,
 * used_quota, free_space, transferred, dates, space_usage_trend and days_to_reach_quota. Generic
 * key, group and value columns follow, each property binds through Column to a column with the
 * same name, and every value-type property is nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoCloudConnect;

[ReportEntity("087f9ed9-a864-40db-b997-c3a455d72e71", "dsData", "OutputTableName")]
public class TenantsHistory
{
    [Column("section_id")]
    public int? section_id { get; set; }

    [Column("row_id")]
    public Guid? row_id { get; set; }


    [Column("bp_server_id")]
    public long? bp_server_id { get; set; }


    [Column("bs_name")]
    public string bs_name { get; set; }


    [Column("tenant_name")]
    public string tenant_name { get; set; }


    [Column("repository_id")]
    public long? repository_id { get; set; }


    [Column("repository_name")]
    public string repository_name { get; set; }


    [Column("date", TypeName = "datetime")]
    public DateTime? date { get; set; }


    /// <summary>
    /// vms_count is int?, while the quota and space columns after it are long?. A quota of
    /// 3,000,000,000 fits long? but would overflow int?.
    /// </summary>
    [Column("vms_count")]
    public int? vms_count { get; set; }


    [Column("quota")]
    public long? quota { get; set; }


    [Column("used_quota")]
    public long? used_quota { get; set; }


    [Column("last_active", TypeName = "datetime")]
    public DateTime? last_active { get; set; }


    [Column("expiration_date", TypeName = "datetime")]
    public DateTime? expiration_date { get; set; }


    [Column("transferred")]
    public long? transferred { get; set; }


    /// <summary>
    /// space_usage_trend is text, while days_to_reach_quota next to it is an int? number.
    /// </summary>
    [Column("space_usage_trend")]
    public string space_usage_trend { get; set; }


    [Column("days_to_reach_quota")]
    public int? days_to_reach_quota { get; set; }


    [Column("free_space")]
    public long? free_space { get; set; }


    [Column("users_overview")]
    public string users_overview { get; set; }


    [Column("users_overview_value")]
    public long? users_overview_value { get; set; }


    [Column("number_of_repositories_summary")]
    public long? number_of_repositories_summary { get; set; }


    [Column("total_quota_summary")]
    public long? total_quota_summary { get; set; }


    [Column("used_quota_summary")]
    public long? used_quota_summary { get; set; }


    [Column("available_space_summary")]
    public long? available_space_summary { get; set; }


    [Column("vms_and_computers_summary")]
    public long? vms_and_computers_summary { get; set; }


    [Column("key")]
    public string key { get; set; }


    [Column("group")]
    public string group { get; set; }


    /// <summary>
    /// value is decimal?, unlike the long? summary columns above it.
    /// </summary>
    [Column("value")]
    public decimal? value { get; set; }

}
