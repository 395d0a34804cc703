/*
 * Entity for the Users table: a user keyed by UserId, with a required name and encrypted password,
 * a last-use time and its tasks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.Vbm.Models
{
    [Table("Users")]
    public class DbUser
    {
        public DbUser()
        {
            // Starting with an empty set keeps Tasks non-null on a newly built user.
            Tasks = new HashSet<DbTask>();
        }

        [Key]
        public Guid UserId { get; set; }
        [Required]
        public string Name { get; set; }
        [Required]
        public string EncryptedPassword { get; set; }
        [Required]
        public DateTimeOffset LastUseTime { get; set; }

        public virtual ICollection<DbTask> Tasks { get; set; }
    }
}
