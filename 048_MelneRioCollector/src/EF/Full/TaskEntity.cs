using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector.Backup.EF.Full;

namespace MelneRio.Collector.EF.Full
{
    [Table("task", Schema = "collector")]
    public class TaskEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        /// <summary>
        /// Nullable, so a task may have no concurrency group; kept as a property so the id is
        /// readable without loading the group.
        /// </summary>
        [Column("concurrency_group")]
        public int? ConcurrencyGroupId { get; set; }

        [Column("origin")]
        public Guid? Origin { get; set; }

        [Column("temporary")]
        public bool Temporary { get; set; }

        [Column("uid")]
        public Guid Uid { get; set; }

        /// <summary>
        /// ForeignKey names the property ConcurrencyGroupId, not its column concurrency_group.
        /// </summary>
        [ForeignKey("ConcurrencyGroupId")]
        [InverseProperty("Task")]
        public virtual ConcurrencyGroupEntity ConcurrencyGroup { get; set; }

        /// <summary>
        /// host_id, log_id and user_id are shadow keys with no property on this class.
        /// </summary>
        [ForeignKey("host_id")]
        [InverseProperty("Tasks")]
        public virtual HostEntity Host { get; set; }

        /// <summary>
        /// One-to-one with LogEntity.Task; the key sits on this row.
        /// </summary>
        [ForeignKey("log_id")]
        [InverseProperty("Task")]
        public virtual LogEntity Log { get; set; }

        [ForeignKey("user_id")]
        [InverseProperty("Tasks")]
        public virtual UserEntity User { get; set; }

        [InverseProperty("Task")]
        public virtual BackupTaskEntity BackupTask { get; set; }
        /// <summary>
        /// The other end of CollectionEntity.Task.
        /// </summary>
        [InverseProperty("Task")]
        public virtual List<CollectionEntity> Collections { get; set; }
    }
}
