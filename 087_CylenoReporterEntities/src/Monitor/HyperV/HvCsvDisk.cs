/*
 * Maps one row of the monitor.HvCsvDisk table, which holds a disk's state, size figures, version
 * and path, and links it to the shared Entity record with the same id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.HyperV
{
    [Table("HvCsvDisk", Schema = "monitor")]
    public class HvCsvDisk
    {
        [Column("id")]
        public long Id { get; set; }

        [Column("state")]
        public int? State { get; set; }

        /// <summary>
        /// Capacity and FreeSpace are int? here, unlike the long? sizes in HvPhysicalDisk and
        /// HvShare, so values above 2,147,483,647 cannot be held.
        /// </summary>
        [Column("capacity")]
        public int? Capacity { get; set; }

        [Column("free_space")]
        public int? FreeSpace { get; set; }

        [Column("version")]
        public int? Version { get; set; }

        [Column("provisioned_mb")]
        public int? ProvisionedMb { get; set; }

        [Column("path")]
        public string Path { get; set; }

        /// <summary>
        /// The foreign key sets the Entity link on Id, so this row and its Entity share one id.
        /// </summary>
        [ForeignKey("Id")]
        public virtual Entity Entity { get; set; }
    }
}
