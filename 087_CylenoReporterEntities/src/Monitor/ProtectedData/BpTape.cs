/*
 * Maps the monitor.BpTape table. A tape is marked by the pair uid and bp_server_id, both tagged
 * [Key], so one uid may appear once per server. Everything else, from media pool and library
 * references to capacity, remaining space and expiry fields, is nullable. Links to tape storages
 * go through the BpTapeStorageToTape join entity rather than a direct collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData;

[Table("BpTape", Schema = "monitor")]
public class BpTape
{
    [Key]
    [Column("uid")]
    public Guid Uid { get; set; }

    [Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Column("media_pool_uid")]
    public Guid? MediaPoolUid { get; set; }

    [StringLength(256)]
    [Column("name")]
    public string? Name { get; set; }

    [StringLength(256)]
    [Column("barcode")]
    public string? Barcode { get; set; }

    [StringLength(256)]
    [Column("media_id")]
    public string? MediaId { get; set; }

    [StringLength(256)]
    [Column("media_set")]
    public string? MediaSet { get; set; }

    [Column("usn")]
    public long? Usn { get; set; }

    [StringLength(256)]
    [Column("media_pool")]
    public string? MediaPool { get; set; }

    [StringLength(256)]
    [Column("library")]
    public string? Library { get; set; }

    [Column("library_uid")]
    public Guid? LibraryUid { get; set; }

    [Column("tape_vault_uid")]
    public Guid? TapeVaultUid { get; set; }

    [Column("last_written_job")]
    public string? LastWrittenJob { get; set; }

    [Column("media_set_type")]
    public int? MediaSetType { get; set; }

    [Column("capacity")]
    public long? Capacity { get; set; }

    /// <summary>
    /// Lifted nullable arithmetic applies to Capacity and Remaining: any difference such as
    /// Capacity - Remaining is null when either side is null, so 1000 - null gives null rather than
    /// 1000.
    /// </summary>
    [Column("remaining")]
    public long? Remaining { get; set; }

    [Column("location")]
    public string? Location { get; set; }

    [Column("last_write_time", TypeName = "datetime")]
    public DateTime? LastWriteTime { get; set; }

    [Column("location_type")]
    public int? LocationType { get; set; }

    [Column("is_protected")]
    public bool? IsProtected { get; set; }

    [Column("expiration_date")]
    public int? ExpirationDate { get; set; }

    [Column("expiration_datetime", TypeName = "datetime")]
    public DateTime? ExpirationDatetime { get; set; }

    /// <summary>
    /// Each join row carries a single bp_server_id next to the tape and storage ids.
    /// </summary>
    public virtual ICollection<BpTapeStorageToTape> BpTapeStorageToTapes { get; set; } = null!;
}
