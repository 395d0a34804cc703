/*
 * Maps reporter.LatestObjectProperty, which carries the same value columns as ObjectProperty
 * except ID and IsDeleted. It declares no key attribute and no navigations, so related rows are
 * reached only through its raw ids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.NotSorted
{
    [Table("LatestObjectProperty", Schema = "reporter")]
    public class LatestObjectProperty
    {
        [Column("ObjectID")]
        public int ObjectId { get; set; }
        [Column("PropKey")]
        [StringLength(300)]
        public string PropKey { get; set; }
        [Column("CreationID")]
        public int CreationId { get; set; }
        [Column("ModificationID")]
        public int ModificationId { get; set; }
        [Column("Callout")]
        public bool Callout { get; set; }
        [Column("PropertyID")]
        public int PropertyId { get; set; }
        /// <summary>
        /// Value is pinned to nvarchar(max), so this mapping sets no length limit, while PropKey
        /// stays capped at 300 characters.
        /// </summary>
        [Column("Value", TypeName = "nvarchar(max)")]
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
    }
}
