/*
 * Maps one row of the monitor.HvCluster table, which holds a cluster's last error text, a deleting
 * flag and two integer state codes, and links it to its shared Entity record.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.HyperV
{
    [Table("HvCluster", Schema = "monitor")]
    public class HvCluster
    {
        [Column("id")]
        public long Id { get; set; }

        [Column("last_error_text")]
        [StringLength(1024)]
        public string LastErrorText { get; set; }

        [Column("is_deleting")]
        public bool? IsDeleting { get; set; }

        [Column("connection_state")]
        public int? ConnectionState { get; set; }

        [Column("reserve_state")]
        public int? ReserveState { get; set; }

        /// <summary>
        /// Id is the key by EF naming convention, and this foreign key also makes it the link to
        /// the Entity row with the same id.
        /// </summary>
        [ForeignKey("Id")]
        public virtual Entity Entity { get; set; }
    }
}
