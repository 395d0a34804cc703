using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("value.Bool", Schema = "collector")]
    public class ValueBoolEntity
    {
        /// <summary>
        /// Not generated: the id is the parent value row's id, so both rows share one key.
        /// </summary>
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        [Column("value")]
        public bool Value { get; set; }

        /// <summary>
        /// ForeignKey("Id") makes the primary key itself the foreign key to the value table.
        /// </summary>
        [ForeignKey("Id")]
        [InverseProperty("Bool")]
        public virtual ValueEntity ValueEntity { get; set; }
    }
}
