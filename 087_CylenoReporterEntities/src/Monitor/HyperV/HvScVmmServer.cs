/*
 * Maps one row of the monitor.HvScVmmServer table, which holds a management server's port, last
 * error, deleting flag, connection state and version text, and links it to the shared Entity
 * record.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.HyperV
{
    [Table("HvScVmmServer", Schema = "monitor")]
    public class HvScVmmServer
    {
        [Column("id")]
        public long Id { get; set; }

        [Column("port")]
        public int? Port { get; set; }

        [Column("last_error_text")]
        [StringLength(1024)]
        public string LastErrorText { get; set; }

        [Column("is_deleting")]
        public bool? IsDeleting { get; set; }

        [Column("connection_state")]
        public int? ConnectionState { get; set; }

        /// <summary>
        /// Version here is text of up to 128 characters, whereas HvCsvDisk stores version as an
        /// int.
        /// </summary>
        [Column("version")]
        [StringLength(128)]
        public string Version { get; set; }

        /// <summary>
        /// The foreign key links to the Entity row with the same id.
        /// </summary>
        [ForeignKey("Id")]
        public virtual Entity Entity { get; set; }
    }
}
