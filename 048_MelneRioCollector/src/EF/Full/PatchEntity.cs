using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    /// <summary>
    /// Stands alone: no navigation links a patch to any other entity.
    /// </summary>
    [Table("patch", Schema = "collector")]
    public class PatchEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("details")]
        public string Details { get; set; }

        [Column("uid")]
        public Guid Uid { get; set; }
    }
}
