using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.Vbm.Models
{
    /// <summary>
    /// A change of one server object queued for a host (EventManager); the loaders turn it into a
    /// record of the object's collection and remove it.
    /// </summary>
    [Table("Events")]
    public class DbEvent
    {
        public enum Object
        {
            Group = 0,
            User = 1,
            Site = 2,
            Team = 3,
            Job = 4,
            JobSelectedItem = 5,
            RestorePoint = 6,
        }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long Id { get; set; }
        public Guid HostId { get; set; }
        public Object ObjectType { get; set; }
        public Guid ObjectKeyUid { get; set; }
        /// <summary>
        /// The event's JSON as the server sent it.
        /// </summary>
        public string Payload { get; set; }
    }
}
