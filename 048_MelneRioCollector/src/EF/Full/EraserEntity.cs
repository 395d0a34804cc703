using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("eraser", Schema = "collector")]
    public class EraserEntity
    {
        /// <summary>
        /// A 64-bit id, where most tables use int.
        /// </summary>
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long Id { get; set; }

        [Column("key")]
        public string Key { get; set; }

        /// <summary>
        /// No inverse navigation is named; collection_id is a shadow foreign key.
        /// </summary>
        [ForeignKey("collection_id")]
        public virtual CollectionEntity Collection { get; set; }
    }
}
