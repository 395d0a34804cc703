/*
 * Maps reporter.EventPropagationMap rows that name a required event type, up to 100 characters,
 * for a given parent and child object type pair.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.NotSorted
{
    [Table("EventPropagationMap", Schema = "reporter")]
    public class EventPropagationMap
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("ParentTypeID")]
        public byte ParentTypeId { get; set; }
        [Column("ChildTypeID")]
        public byte ChildTypeId { get; set; }
        [Required]
        [Column("EventType")]
        [StringLength(100)]
        public string EventType { get; set; }

        /// <summary>
        /// There are two navigations to ObjectType, so each needs its own id column: ChildTypeId
        /// and ParentTypeId above.
        /// </summary>
        public virtual ObjectType ChildType { get; set; }
        public virtual ObjectType ParentType { get; set; }
    }
}
