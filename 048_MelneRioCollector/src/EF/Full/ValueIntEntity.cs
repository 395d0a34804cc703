using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("value.Int", Schema = "collector")]
    public class ValueIntEntity
    {
        /// <summary>
        /// Not generated: the id is the parent value row's id, so both rows share one key.
        /// </summary>
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        [Column("value")]
        public int Value { get; set; }

        /// <summary>
        /// ForeignKey("Id") makes the primary key the link to ValueEntity.Int.
        /// </summary>
        [ForeignKey("Id")]
        [InverseProperty("Int")]
        public virtual ValueEntity ValueEntity { get; set; }
    }
}
