/*
 * Maps reporter.DatastoresToIgnore rows that list datastore names, up to 300 characters, per task
 * container.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Reporter.Tasks;

namespace Cyleno.Reporter.Entities.Reporter.NotSorted
{
    [Table("DatastoresToIgnore", Schema = "reporter")]
    public class DatastoresToIgnore
    {
        [Column("ID")]
        public int Id { get; set; }
        [Required]
        [Column("Name")]
        [StringLength(300)]
        public string Name { get; set; }
        /// <summary>
        /// Must match a EvteTo task container for the TaskContainerEvteTo navigation to resolve.
        /// </summary>
        [Column("TaskContainer")]
        public int TaskContainerId { get; set; }

        /// <summary>
        /// The id above is a non-nullable int, so every row stores some container value even when
        /// this navigation is not loaded.
        /// </summary>
        public virtual TaskContainerEvteTo TaskContainerEvteTo { get; set; }
    }
}
