/*
 * Maps one property row of a stored object onto typed fields through Column attributes, several of
 * which rename columns, such as PropKey to PropertyKey and IsDeleted to Deleted. The value appears
 * as text in Value, beside a nullable IntValue and DateTimeValue; the nullable members can hold
 * NULL columns.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Shared.Infos.ReportDataInfos
{
    public class DbObjectPropertyInfo
    {
        /// <summary>
        /// Id is a nullable long, while ObjectId and ParentId are int.
        /// </summary>
        [Column("ID")]
        public long? Id { get; set; }

        [Column("ObjectID")]
        public int ObjectId { get; set; }

        [Column("PropKey")]
        public string PropertyKey { get; set; }

        [Column("CreationID")]
        public int CreationId { get; set; }

        [Column("ModificationID")]
        public int ModificationId { get; set; }

        [Column("Callout")]
        public bool Callout { get; set; }

        [Column("PropertyID")]
        public int PropertyId { get; set; }

        [Column("Value")]
        public string Value { get; set; }

        [Column("ParentID")]
        public int? ParentId { get; set; }

        [Column("ObjectTypeID")]
        public byte ObjectTypeId { get; set; }

        /// <summary>
        /// Type ids are bytes, so only values 0–255 fit.
        /// </summary>
        [Column("ParentTypeID")]
        public byte ParentTypeId { get; set; }

        [Column("IntValue")]
        public long? IntValue { get; set; }

        [Column("DateTimeValue")]
        public DateTime? DateTimeValue { get; set; }

        [Column("IsDeleted")]
        public bool Deleted { get; set; }
    }
}
