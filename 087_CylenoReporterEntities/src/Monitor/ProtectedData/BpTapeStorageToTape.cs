/*
 * Maps the monitor.BpTapeStorageToTape join table that pairs tape storages with tapes. The three
 * key columns (server id, tape id and storage id) together mark one pairing, and the two
 * navigations load each side.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.ProtectedData;

[Table("BpTapeStorageToTape", Schema = "monitor")]
public class BpTapeStorageToTape
{
    [Key]
    [Column("bp_server_id")]
    public long BpServerId { get; set; }

    [Key]
    [Column("bp_tape_id")]
    public Guid BpTapeId { get; set; }

    [Key]
    [Column("bp_tape_storage_id")]
    public Guid BpTapeStorageId { get; set; }

    public virtual BpTapeStorage BpTapeStorage { get; set; } = null!;

    public virtual BpTape BpTape { get; set; } = null!;
}
