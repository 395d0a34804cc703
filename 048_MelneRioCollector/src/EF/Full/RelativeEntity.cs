using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("relative", Schema = "collector")]
    public class RelativeEntity
    {
        /// <summary>
        /// 64-bit id, as in EraserEntity.
        /// </summary>
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long Id { get; set; }

        [Column("event")]
        public ERelativeEvent Event { get; set; }

        [Column("key")]
        public string Key { get; set; }

        /// <summary>
        /// A relative belongs to both a class and a collection, each through a shadow key
        /// (class_id, collection_id), with the matching Relatives lists as the other ends.
        /// </summary>
        [ForeignKey("class_id")]
        [InverseProperty("Relatives")]
        public virtual ClassEntity Class { get; set; }

        [ForeignKey("collection_id")]
        [InverseProperty("Relatives")]
        public virtual CollectionEntity Collection { get; set; }
    }
}
