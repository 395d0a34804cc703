/*
 * Describes one row of the tenants backup compatibility report. It holds backup server and tennant
 * identity plus two version strings, with every value-type property nullable and each property
 * mapped through Column to a column with the same name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoCloudConnect;

[ReportEntity("2a3fca16-b86c-4e71-ab71-48ad89b73e1f", "dsData", "OutputTableName")]
public class CylenoTenantsBackupCompatibilityReport
{
    [Column("section_id")]
    public int? section_id { get; set; }

    [Column("row_id")]
    public Guid? row_id { get; set; }


    [Column("backup_server_id")]
    public long? backup_server_id { get; set; }


    [Column("backup_server_name")]
    public string backup_server_name { get; set; }


    [Column("tennant_id")]
    public long? tennant_id { get; set; }


    [Column("tennant_name")]
    public string tennant_name { get; set; }


    /// <summary>
    /// Both version columns are plain strings, so comparing them with string methods orders them as
    /// text, where "10.0" sorts before "9.0".
    /// </summary>
    [Column("backup_server_version")]
    public string backup_server_version { get; set; }


    [Column("product_version")]
    public string product_version { get; set; }

}
