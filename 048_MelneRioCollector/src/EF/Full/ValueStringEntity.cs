using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("value.String", Schema = "collector")]
    public class ValueStringEntity
    {
        /// <summary>
        /// Not generated: the id is the parent value row's id, so both rows share one key.
        /// </summary>
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        [Column("value")]
        public string Value { get; set; }

        /// <summary>
        /// ForeignKey("Id") makes the primary key the link to ValueEntity.String.
        /// </summary>
        [ForeignKey("Id")]
        [InverseProperty("String")]
        public virtual ValueEntity ValueEntity { get; set; }
    }
}
