using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("value.DateTime", Schema = "collector")]
    public class ValueDateTimeEntity
    {
        /// <summary>
        /// Not generated: this row takes the id of its parent value row.
        /// </summary>
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Id { get; set; }

        [Column("value")]
        public DateTime Value { get; set; }

        /// <summary>
        /// The primary key doubles as the foreign key, making this a one-to-one with
        /// ValueEntity.DateTime.
        /// </summary>
        [ForeignKey("Id")]
        [InverseProperty("DateTime")]
        public virtual ValueEntity ValueEntity { get; set; }
    }
}
