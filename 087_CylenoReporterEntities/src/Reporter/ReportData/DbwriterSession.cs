/*
 * Maps reporter.DBWriterSession rows, each tied to one task session. Objects and object properties
 * point back at a session as their creator. Properties also point back at it as their last
 * modifier, and the three collections gather these rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Reporter.NotSorted;
using Cyleno.Reporter.Entities.Reporter.Scheduling;

namespace Cyleno.Reporter.Entities.Reporter.ReportData
{
    [Table("DBWriterSession", Schema = "reporter")]
    public class DbwriterSession
    {
        /// <summary>
        /// Starts all three collections empty, so they are not null on a new session.
        /// </summary>
        public DbwriterSession()
        {
            ObjectPropertyCreationIds = new HashSet<ObjectProperty>();
            ObjectPropertyModificationIds = new HashSet<ObjectProperty>();
            Objects = new HashSet<Entities.Reporter.NotSorted.Object>();
        }

        /// <summary>
        /// The database assigns the id on insert, so a new session has no usable id until it is
        /// saved.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("ID")]
        public int Id { get; set; }
        [Required]
        [Column("TaskSession")]
        public int TaskSessionId { get; set; }

        public virtual TaskSession TaskSession { get; set; }
        public virtual ICollection<ObjectProperty> ObjectPropertyCreationIds { get; set; }
        public virtual ICollection<ObjectProperty> ObjectPropertyModificationIds { get; set; }
        public virtual ICollection<Entities.Reporter.NotSorted.Object> Objects { get; set; }
    }
}
