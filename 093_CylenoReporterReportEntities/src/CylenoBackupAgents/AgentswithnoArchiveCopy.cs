/*
 * Describes one row of a report result as an object, pairing each nullable property with the
 * column named in its Column attribute. The attribute fixes the column name, so renaming a
 * property does not change which column it maps to.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupAgents;

[ReportEntity("fb5bd966-acb3-4743-ae07-26f09c0511ef", "dsData", "OutputTableName")]
public class AgentswithnoArchiveCopy
{
    [Column("section_id")]
    public int? section_id { get; set; }
    [Column("row_id")]
    public Guid? row_id { get; set; }
    [Column("agent_uid")]
    public Guid? agent_uid { get; set; }
    [Column("agent_name")]
    public string? agent_name { get; set; }
    [Column("p_name")]
    public string? p_name { get; set; }
    [Column("p_source")]
    public string? p_source { get; set; }
    [Column("p_target")]
    public string? p_target { get; set; }
    /// <summary>
    /// TypeName sets the store type to datetime, and s_last_backup_date uses the same setting.
    /// </summary>
    [Column("last_backup_date", TypeName = "datetime")]
    public DateTime? last_backup_date { get; set; }
    [Column("s_name")]
    public string? s_name { get; set; }
    [Column("s_target")]
    public string? s_target { get; set; }
    [Column("s_last_backup_date", TypeName = "datetime")]
    public DateTime? s_last_backup_date { get; set; }
    [Column("group_names")]
    public string? group_names { get; set; }
    [Column("server_type")]
    public string? server_type { get; set; }
    /// <summary>
    /// bp_server_id is int here but long in most other entities in this document, so an id above
    /// 2,147,483,647 would not fit this property.
    /// </summary>
    [Column("bp_server_id")]
    public int? bp_server_id { get; set; }
    [Column("bs_name")]
    public string? bs_name { get; set; }
    [Column("bv_name")]
    public string? bv_name { get; set; }
    [Column("key")]
    public string? key { get; set; }
    [Column("group")]
    public string? group { get; set; }
    [Column("value")]
    public int? value { get; set; }
    [Column("color")]
    public string? color { get; set; }
}
