/*
 * Maps a row of collector.collection: a named collection with a uid, a filled flag and optional
 * fracture, round, remove and origin values. It is owned by a task and a class, holds its records
 * and relatives and an optional backup counterpart, and implements ILogOwnerEntity through a Log
 * reference on the log_id key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using MelneRio.Collector.Backup.EF.Full;

namespace MelneRio.Collector.EF.Full
{
    [Table("collection", Schema = "collector")]
    public class CollectionEntity : ILogOwnerEntity
    {
        public CollectionEntity()
        {
        }

        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("uid")]
        public Guid Uid { get; set; }

        [Column("name")]
        public string Name { get; set; }

        [Column("filled")]
        public bool Filled { get; set; }

        [Column("fracture")]
        public long? Fracture { get; set; }

        /// <summary>
        /// task_id and class_id are the key properties that the Task and Class navigations name in
        /// their ForeignKey attributes, so either owner can be assigned by id without loading it.
        /// </summary>
        public int task_id { get; set; }

        public int class_id { get; set; }

        [Column("origin")]
        public Guid? Origin { get; set; }

        [Column("round")]
        public long? Round { get; set; }

        [Column("remove")]
        public bool? Remove { get; set; }

        public virtual BackupCollectionEntity BackupCollection { get; set; }

        [ForeignKey("task_id")]
        public virtual TaskEntity Task { get; set; }

        [ForeignKey("class_id")]
        public virtual ClassEntity Class { get; set; }
        public virtual List<RecordEntity> Records { get; set; }
        public virtual List<RelativeEntity> Relatives { get; set; }

        [ForeignKey("log_id")]
        public virtual LogEntity Log { get; set; }
    }
}
