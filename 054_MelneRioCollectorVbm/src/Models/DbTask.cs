/*
 * Entity for the Tasks table: a task keyed by TaskId, with its type, a name of at most 1024
 * characters, last-use time, temporary and removed flags, and links to its host, user and
 * collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.Vbm.Models
{
    [Table("Tasks")]
    public class DbTask
    {
        public DbTask()
        {
            Collections = new HashSet<DbCollection>();
        }

        [Key]
        public Guid TaskId { get; set; }
        public ResourceType TaskType { get; set; }
        [StringLength(1024)]
        public string TaskName { get; set; }
        /// <summary>
        /// By Entity Framework naming convention, HostId and UserId are the foreign keys behind
        /// Host and User.
        /// </summary>
        public Guid HostId { get; set; }
        public Guid UserId { get; set; }
        [Required]
        public DateTimeOffset LastUseTime { get; set; }
        public bool Temporary { get; set; }
        public bool Removed { get; set; }

        public ICollection<DbCollection> Collections { get; set; }

        public virtual DbHost Host { get; set; }
        public virtual DbUser User { get; set; }
    }
}
