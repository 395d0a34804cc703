using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF.Full
{
    [Table("host", Schema = "collector")]
    public class HostEntity
    {
        [Key]
        [Column("id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Column("name")]
        public string Name { get; set; }

        [Column("uid")]
        public Guid Uid { get; set; }

        /// <summary>
        /// The other end of TaskEntity.Host, whose host_id column lives on the task row.
        /// </summary>
        [InverseProperty("Host")]
        public virtual List<TaskEntity> Tasks { get; set; }
    }
}
