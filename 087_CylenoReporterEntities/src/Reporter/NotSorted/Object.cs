/*
 * Maps reporter.Object rows: an object key, a type, the writer session that created the object and
 * an optional deletion id. Property rows and UitreeCache rows can point at an object either as
 * their own object or as their parent. Each of those relations therefore has two collections here.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Reporter.ReportData;

namespace Cyleno.Reporter.Entities.Reporter.NotSorted
{
    /// <summary>
    /// The class name hides System.Object inside this namespace, so other files qualify it as
    /// Entities.Reporter.NotSorted.Object.
    /// </summary>
    [Table("Object", Schema = "reporter")]
    public class Object
    {
        /// <summary>
        /// Creates empty sets so a new Object can receive related rows without null checks before
        /// EF fills them.
        /// </summary>
        public Object()
        {
            ObjectPropertyObjectIds = new HashSet<ObjectProperty>();
            ObjectPropertyParentIds = new HashSet<ObjectProperty>();
            UitreeCacheObjectIds = new HashSet<UitreeCache>();
            UitreeCacheParentIds = new HashSet<UitreeCache>();
        }

        [Column("ID")]
        public int Id { get; set; }
        [Column("ObjectKey")]
        [StringLength(1024)]
        public string ObjectKey { get; set; }
        [Column("TypeID")]
        public byte TypeId { get; set; }
        [Column("CreationID")]
        public int CreationId { get; set; }
        [Column("DeletionID")]
        public int? DeletionId { get; set; }

        public virtual DbwriterSession Creation { get; set; }
        public virtual ObjectType Type { get; set; }
        public virtual RootObjectVisibility RootObjectVisibility { get; set; }
        public virtual ICollection<ObjectProperty> ObjectPropertyObjectIds { get; set; }
        public virtual ICollection<ObjectProperty> ObjectPropertyParentIds { get; set; }
        public virtual ICollection<UitreeCache> UitreeCacheObjectIds { get; set; }
        public virtual ICollection<UitreeCache> UitreeCacheParentIds { get; set; }
    }
}
