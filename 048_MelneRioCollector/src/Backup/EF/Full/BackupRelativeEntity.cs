using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.Backup.EF.Full
{
    [Table("relative", Schema = "backup.model")]
    public class BackupRelativeEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("key")]
        public string Key { get; set; }

        /// <summary>
        /// Relatives belong to a collection through collection_id and are listed in its Relatives.
        /// </summary>
        [ForeignKey("collection_id")]
        [InverseProperty("Relatives")]
        public virtual BackupCollectionEntity Collection { get; set; }
    }
}
