/*
 * Maps one row describing a datastore and its proxy server: capacity, free and used space, VM
 * count and whether it is mapped, together with totals of datastores, unmapped datastores,
 * unmapped capacity and unmapped VMs. Unlike the other entities in this group it has no key,
 * group, value or color columns.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupAssessment;

/// <summary>
/// Defines the <see cref="UnmappedDatastores" />
/// </summary>
[ReportEntity("95093785-26f3-4ce6-9142-7dba121ba9e5", @"dsData", @"OutputTableName")]
public class UnmappedDatastores
{
    /// <summary>
    /// section_id is a short here, not an int as in the other entities.
    /// </summary>
    [Column(@"section_id")]
    public short? section_id { get; set; }

    [Column(@"row_id")]
    public Guid? row_id { get; set; }

    [Column(@"proxy_server")]
    public string? proxy_server { get; set; }

    [Column(@"store_owner")]
    public string? store_owner { get; set; }

    [Column(@"object_id")]
    public int? object_id { get; set; }

    [Column(@"store_name")]
    public string? store_name { get; set; }

    [Column(@"capacity")]
    public long? capacity { get; set; }

    [Column(@"free_space")]
    public long? free_space { get; set; }

    [Column(@"used_space")]
    public long? used_space { get; set; }

    [Column(@"total_vms")]
    public int? total_vms { get; set; }

    [Column(@"uuid")]
    public string? uuid { get; set; }

    [Column(@"total_ds")]
    public int? total_ds { get; set; }

    /// <summary>
    /// The column is named unmappad_ds and must appear with that spelling in the result.
    /// </summary>
    [Column(@"unmappad_ds")]
    public int? unmappad_ds { get; set; }

    [Column(@"unmapped_capacity")]
    public long? unmapped_capacity { get; set; }

    [Column(@"unmapped_vms")]
    public int? unmapped_vms { get; set; }

    [Column(@"is_mapped")]
    public bool? is_mapped { get; set; }
}
