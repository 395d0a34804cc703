/*
 * Maps a host group row that has only an id, which is also its link to the Entity row holding the
 * shared data.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.HyperV
{
    [Table("HvHostGroup", Schema = "monitor")]
    public class HvHostGroup
    {
        [Column("id")]
        public long Id { get; set; }

        [ForeignKey("Id")]
        public virtual Entity Entity { get; set; }
    }
}
