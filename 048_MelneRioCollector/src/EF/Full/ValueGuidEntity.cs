using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("value.Guid", Schema = "collector")]
    public class ValueGuidEntity
    {
        /// <summary>
        /// Not generated: the id is copied from the parent value row, which both rows share.
        /// </summary>
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        [Column("value")]
        public Guid Value { get; set; }

        /// <summary>
        /// ForeignKey("Id") makes the primary key the link to ValueEntity.Guid.
        /// </summary>
        [ForeignKey("Id")]
        [InverseProperty("Guid")]
        public virtual ValueEntity ValueEntity { get; set; }
    }
}
