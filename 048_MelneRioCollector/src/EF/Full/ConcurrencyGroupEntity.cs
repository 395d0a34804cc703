using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("concurrency.group", Schema = "collector")]
    public class ConcurrencyGroupEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("grade")]
        public int Grade { get; set; }

        [Column("name")]
        public string Name { get; set; }

        /// <summary>
        /// Origin may be null; Uid is always set.
        /// </summary>
        [Column("origin")]
        public Guid? Origin { get; set; }

        [Column("uid")]
        public Guid Uid { get; set; }

        /// <summary>
        /// Despite its singular name, this list holds every task in the group, linked back through
        /// TaskEntity.ConcurrencyGroup.
        /// </summary>
        [InverseProperty("ConcurrencyGroup")]
        public virtual List<TaskEntity> Task { get; set; }
    }
}
