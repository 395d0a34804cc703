/*
 * Describes one row of a per-tenant user report. It covers backup server, tenant, hardware plan
 * and VM identity, then quota, usage and replica figures for cpu, memory and storage, and then
 * transferred, allocation_model, platform and organization_VDC. Every property binds through
 * Column to a column with the same name, and every value-type property is nullable. The trailing
 * chart_uid, key, format, group, value and indentation columns form a generic set alongside the
 * detail columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoCloudConnect;

[ReportEntity("eb22eb25-0f0f-4a3e-91d6-d1ab282a1dba", "dsData", "OutputTableName")]
public class CylenoCloudConnectUserReport
{
    [Column("section_id")]
    public int? section_id { get; set; }

    [Column("row_id")]
    public Guid? row_id { get; set; }


    [Column("bs_id")]
    public long? bs_id { get; set; }


    [Column("bs_name")]
    public string bs_name { get; set; }


    [Column("tenant_uid")]
    public Guid? tenant_uid { get; set; }


    [Column("tenant_name")]
    public string tenant_name { get; set; }


    [Column("hardwareplan_uid")]
    public Guid? hardwareplan_uid { get; set; }


    [Column("hardwareplan_name")]
    public string hardwareplan_name { get; set; }


    [Column("vm_uid")]
    public Guid? vm_uid { get; set; }


    [Column("vm_name")]
    public string vm_name { get; set; }


    [Column("date", TypeName = "datetime")]
    public DateTime? date { get; set; }


    [Column("type")]
    public int? type { get; set; }


    [Column("vm_count")]
    public long? vm_count { get; set; }


    /// <summary>
    /// All quota, usage and replica figures, plus transferred and value, are decimal?. Sums and
    /// ratios across them therefore stay in decimal arithmetic without casts.
    /// </summary>
    [Column("cpu_quota")]
    public decimal? cpu_quota { get; set; }


    [Column("cpu_usage")]
    public decimal? cpu_usage { get; set; }


    [Column("cpu_replica")]
    public decimal? cpu_replica { get; set; }


    [Column("memory_quota")]
    public decimal? memory_quota { get; set; }


    [Column("memory_usage")]
    public decimal? memory_usage { get; set; }


    [Column("memory_replica")]
    public decimal? memory_replica { get; set; }


    [Column("storage_quota")]
    public decimal? storage_quota { get; set; }


    [Column("storage_usage")]
    public decimal? storage_usage { get; set; }


    [Column("storage_replica")]
    public decimal? storage_replica { get; set; }


    [Column("transferred")]
    public decimal? transferred { get; set; }


    [Column("allocation_model")]
    public string allocation_model { get; set; }


    [Column("platform")]
    public string platform { get; set; }


    [Column("organization_VDC")]
    public string organization_VDC { get; set; }


    [Column("chart_uid")]
    public Guid? chart_uid { get; set; }


    [Column("key")]
    public string key { get; set; }


    [Column("format")]
    public int? format { get; set; }


    [Column("group")]
    public string group { get; set; }


    [Column("value")]
    public decimal? value { get; set; }


    /// <summary>
    /// indentation is Int16?, limited to -32,768 to 32,767, so it cannot hold every value that the
    /// int? format column can.
    /// </summary>
    [Column("indentation")]
    public Int16? indentation { get; set; }

}
