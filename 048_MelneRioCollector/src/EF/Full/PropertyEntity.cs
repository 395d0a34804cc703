using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("property", Schema = "collector")]
    public class PropertyEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("is_array")]
        public bool IsArray { get; set; }

        [Column("name")]
        public string Name { get; set; }

        [Column("readable")]
        public bool Readable { get; set; }

        [Column("type")]
        public EPropertyType Type { get; set; }

        [Column("uid")]
        public Guid Uid { get; set; }

        [Column("writable")]
        public bool Writable { get; set; }

        /// <summary>
        /// DefaultValueEntity and ValueEntity both point into the value table through separate
        /// shadow keys (default_value_id, value_id); neither has a navigation back.
        /// </summary>
        [ForeignKey("default_value_id")]
        public virtual ValueEntity DefaultValueEntity { get; set; }

        /// <summary>
        /// Many properties per set, through set_id.
        /// </summary>
        [ForeignKey("set_id")]
        [InverseProperty("Properties")]
        public virtual PropertySetEntity PropertySet { get; set; }

        [ForeignKey("value_id")]
        public virtual ValueEntity ValueEntity { get; set; }
    }
}
