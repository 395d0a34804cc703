/*
 * Maps one row of the monitor.HvPhysicalDisk table, which holds a disk's state, byte sizes, server
 * id and path, and links it to the shared Entity record with the same id.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.HyperV
{
    [Table("HvPhysicalDisk", Schema = "monitor")]
    public class HvPhysicalDisk
    {
        [Column("id")]
        public long Id { get; set; }

        [Column("state")]
        public int? State { get; set; }

        [Column("capacity")]
        public long? Capacity { get; set; }

        [Column("free_space")]
        public long? FreeSpace { get; set; }

        /// <summary>
        /// ServerId is a plain nullable long with no navigation property, so any join to a server
        /// row is written by the caller.
        /// </summary>
        [Column("server_id")]
        public long? ServerId { get; set; }

        [Column("provisioned_bytes")]
        public long? ProvisionedBytes { get; set; }

        [Column("unallocated_space")]
        public long? UnallocatedSpace { get; set; }

        [Column("path")]
        public string Path { get; set; }

        /// <summary>
        /// The foreign key links to the Entity row whose id equals this row's Id.
        /// </summary>
        [ForeignKey("Id")]
        public virtual Entity Entity { get; set; }
    }
}
