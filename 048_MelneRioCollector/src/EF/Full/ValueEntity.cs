using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("value", Schema = "collector")]
    public class ValueEntity
    {
        /// <summary>
        /// Generated here; a typed row (Bool, DateTime, Guid, Int, Long, String) reuses this id as
        /// its own key.
        /// </summary>
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("type")]
        public EValueType Type { get; set; }

        /// <summary>
        /// Each typed row is found by sharing this row's id; no key column on this row points to
        /// them.
        /// </summary>
        [InverseProperty("ValueEntity")]
        public virtual ValueBoolEntity Bool { get; set; }
        [InverseProperty("ValueEntity")]
        public virtual ValueDateTimeEntity DateTime { get; set; }
        [InverseProperty("ValueEntity")]
        public virtual ValueGuidEntity Guid { get; set; }
        [InverseProperty("ValueEntity")]
        public virtual ValueIntEntity Int { get; set; }
        [InverseProperty("ValueEntity")]
        public virtual ValueLongEntity Long { get; set; }
        [InverseProperty("ValueEntity")]
        public virtual ValueStringEntity String { get; set; }
    }
}
