/*
 * Entity Framework entity for the Hosts table, keyed by HostId, holding the hostname, last-use
 * time, an optional event token and epoch, and the host's tasks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.Vbm.Models
{
    [Table("Hosts")]
    public class DbHost
    {
        public DbHost()
        {
            // Starting with an empty set keeps Tasks non-null on a newly built host.
            Tasks = new HashSet<DbTask>();
        }

        [Key]
        public Guid HostId { get; set; }
        [Required]
        public string Hostname { get; set; }
        [Required]
        public DateTimeOffset LastUseTime { get; set; }
        public string EventToken { get; set; }
        public DateTimeOffset? EventEpoch { get; set; }

        public virtual ICollection<DbTask> Tasks { get; set; }
    }
}
