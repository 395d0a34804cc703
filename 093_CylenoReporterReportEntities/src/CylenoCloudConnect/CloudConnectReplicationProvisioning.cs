/*
 * Describes one row of the replication provisioning report. It carries server and host identity,
 * capacity and provisioning figures, user and VM counts, free space and a state flag, followed by
 * generic key, group and value columns. Each property maps through Column to a column with the
 * same name, and every value-type property is nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoCloudConnect;

[ReportEntity("32c37b10-7ced-44c1-a5ba-7b581118c3bb", "dsData", "OutputTableName")]
public class CloudConnectReplicationProvisioning
{
    [Column("section_id")]
    public int? section_id { get; set; }

    [Column("bp_server_id")]
    public long? bp_server_id { get; set; }


    [Column("bp_server_name")]
    public string bp_server_name { get; set; }

    [Column("row_id")]
    public Guid? row_id { get; set; }


    [Column("host_id")]
    public int? host_id { get; set; }


    [Column("datastore")]
    public string datastore { get; set; }


    [Column("host_name")]
    public string host_name { get; set; }


    [Column("hwp_platform")]
    public string hwp_platform { get; set; }


    /// <summary>
    /// The capacity, provisioned and free space figures are double?, but prov_ratio is decimal?. C#
    /// has no implicit conversion between double and decimal, so combining them needs an explicit
    /// cast.
    /// </summary>
    [Column("capacity")]
    public double? capacity { get; set; }


    [Column("capacity_cpu")]
    public double? capacity_cpu { get; set; }


    [Column("provisioned")]
    public double? provisioned { get; set; }


    [Column("provisioned_cpu")]
    public double? provisioned_cpu { get; set; }


    [Column("prov_ratio")]
    public decimal? prov_ratio { get; set; }


    [Column("hp_str")]
    public string hp_str { get; set; }


    [Column("num_users")]
    public int? num_users { get; set; }


    [Column("num_vms")]
    public int? num_vms { get; set; }


    [Column("free_space")]
    public double? free_space { get; set; }


    [Column("state")]
    public bool? state { get; set; }


    [Column("key")]
    public string key { get; set; }


    [Column("group")]
    public string group { get; set; }


    [Column("value")]
    public double? value { get; set; }

}
