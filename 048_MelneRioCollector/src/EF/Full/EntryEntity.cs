using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("entry", Schema = "collector")]
    public class EntryEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("time")]
        public DateTime Time { get; set; }

        /// <summary>
        /// log_id has no property on this class, so EF Core keeps it as a shadow foreign key;
        /// Log.Entries is its other end.
        /// </summary>
        [ForeignKey("log_id")]
        [InverseProperty("Entries")]
        public virtual LogEntity Log { get; set; }
    }
}
