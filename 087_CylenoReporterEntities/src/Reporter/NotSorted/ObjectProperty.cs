/*
 * Maps reporter.ObjectProperty rows, each a keyed value of one object, optionally placed under a
 * parent object. The value is kept as text and, alongside it, in the nullable IntValue and
 * DateTimeValue columns. Creation and Modification point at the DbwriterSession rows that wrote
 * the property. Those sessions list it back in their own creation and modification collections.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.ReportData;

namespace Cyleno.Reporter.Entities.Reporter.NotSorted
{
    [Table("ObjectProperty", Schema = "reporter")]
    public class ObjectProperty
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("ObjectID")]
        public int ObjectId { get; set; }
        [Column("PropKey")]
        [StringLength(300)]
        public string PropKey { get; set; }
        [Column("CreationID")]
        public int CreationId { get; set; }
        [Column("ModificationID")]
        public int ModificationId { get; set; }
        /// <summary>
        /// A deleted property is flagged on its row rather than removed. LatestObjectProperty has
        /// no such column.
        /// </summary>
        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }
        [Column("Callout")]
        public bool Callout { get; set; }
        [Column("PropertyID")]
        public int PropertyId { get; set; }
        [Column("Value")]
        public string Value { get; set; }
        [Column("ParentID")]
        public int? ParentId { get; set; }
        [Column("ObjectTypeID")]
        public byte? ObjectTypeId { get; set; }
        [Column("ParentTypeID")]
        public byte? ParentTypeId { get; set; }
        [Column("IntValue")]
        public long? IntValue { get; set; }
        [Column("DateTimeValue", TypeName = "datetime")]
        public DateTime? DateTimeValue { get; set; }

        public virtual DbwriterSession Creation { get; set; }
        public virtual DbwriterSession Modification { get; set; }
        public virtual Object Object { get; set; }
        public virtual ObjectType ObjectType { get; set; }
        /// <summary>
        /// This is the second navigation to Object, for ParentId. The Object class keeps the
        /// matching ObjectPropertyObjectIds and ObjectPropertyParentIds sets.
        /// </summary>
        public virtual Object Parent { get; set; }
        public virtual ObjectType ParentType { get; set; }
        public virtual Property Property { get; set; }
    }
}
