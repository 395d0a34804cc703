/*
 * Maps one row of the monitor.HvShare table, which holds a share's HA flag and byte sizes, and
 * links it to the shared Entity record with the same id.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.HyperV
{
    [Table("HvShare", Schema = "monitor")]
    public class HvShare
    {
        [Column("id")]
        public long Id { get; set; }

        /// <summary>
        /// IsHa is a nullable bool, so null means the flag is unknown, which is not the same as
        /// false.
        /// </summary>
        [Column("is_ha")]
        public bool? IsHa { get; set; }

        [Column("capacity")]
        public long? Capacity { get; set; }

        [Column("free_space")]
        public long? FreeSpace { get; set; }

        [Column("provisioned_bytes")]
        public long? ProvisionedBytes { get; set; }        

        [ForeignKey("Id")]
        public virtual Entity Entity { get; set; }
    }
}
