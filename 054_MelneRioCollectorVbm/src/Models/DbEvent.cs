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

        /// <summary>
        /// What happened to the object: it was created or changed (Update), or it is gone (Delete).
        /// </summary>
        public enum Event
        {
            Update = 0,
            Delete = 1,
        }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long Id { get; set; }
        public Guid HostId { get; set; }
        public Object ObjectType { get; set; }
        public Guid ObjectKeyUid { get; set; }
        public Event EventType { get; set; }
        /// <summary>
        /// The object's version the event tells of; a record built from the event carries it.
        /// </summary>
        public long ETag { get; set; }
        /// <summary>
        /// The event's JSON as the server sent it.
        /// </summary>
        public string Payload { get; set; }
    }
}
