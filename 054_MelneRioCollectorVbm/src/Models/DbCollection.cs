using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.Vbm.Models
{
    /// <summary>
    /// One collection of a task, found again by its task and record class; it keeps the collection's
    /// state and the bookmarks of its incremental sync (start date, change tokens, history).
    /// </summary>
    [Table("Collections")]
    public class DbCollection
    {
        public DbCollection()
        {
            Records = new HashSet<DbRecord>();
        }

        [Key]
        public Guid CollectionId { get; set; }
        public Guid CollectionClass { get; set; }
        public Guid TaskId { get; set; }
        [StringLength(1024)]
        public string CollectionName { get; set; }
        public ECollectionState State { get; set; }
        public string StateDescription { get; set; }
        public int? LastApiVersion { get; set; }
        public DateTimeOffset? UpdateTime { get; set; }
        public DateTimeOffset? StartDate { get; set; }
        public DateTimeOffset? MinObjectDate { get; set; }
        public DateTimeOffset? MaxObjectDate { get; set; }
        public string InitialUsn { get; set; }
        public string LastUsn { get; set; }
        public bool? HistoryCollected { get; set; }
        public DateTimeOffset? LastHistoryDate { get; set; }

        public virtual DbTask Task { get; set; }
        public virtual ICollection<DbRecord> Records { get; set; }
    }
}
