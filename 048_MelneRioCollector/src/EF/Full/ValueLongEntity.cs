using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("value.Long", Schema = "collector")]
    public class ValueLongEntity
    {
        /// <summary>
        /// Not generated: the id is the parent value row's id, so both rows share one key.
        /// </summary>
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        [Column("value")]
        public long Value { get; set; }

        /// <summary>
        /// ForeignKey("Id") makes the primary key the link to ValueEntity.Long.
        /// </summary>
        [ForeignKey("Id")]
        [InverseProperty("Long")]
        public virtual ValueEntity ValueEntity { get; set; }
    }
}
