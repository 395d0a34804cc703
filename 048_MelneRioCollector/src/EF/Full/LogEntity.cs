using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("log", Schema = "collector")]
    public class LogEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("name")]
        public string Name { get; set; }

        /// <summary>
        /// Each of these is the one-to-one end of a log_id held by the related row (TaskEntity
        /// shows the task's); this row holds none of those keys.
        /// </summary>
        [InverseProperty("Log")]
        public virtual CollectionEntity Collection { get; set; }
        [InverseProperty("Log")]
        public virtual ComponentEntity Component { get; set; }
        /// <summary>
        /// Many entries per log, through each entry's log_id.
        /// </summary>
        [InverseProperty("Log")]
        public virtual List<EntryEntity> Entries { get; set; }
        [InverseProperty("Log")]
        public virtual TaskEntity Task { get; set; }
    }
}
