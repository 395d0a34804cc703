/*
 * Maps reporter.VISessionTree rows that pair an object and its type with a parent object and type.
 * Each row also carries a short Level, optional path strings of up to 4000 characters and an
 * optional VcrootId. It has no navigations and no key that EF Core can infer by convention.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Cyleno.Reporter.Entities.Reporter.NotSorted
{
    [Table("VISessionTree", Schema = "reporter")]
    public class ViSessionTree
    {
        [Column("ObjectID")]
        public int ObjectId { get; set; }
        [Column("ObjectTypeID")]
        public byte ObjectTypeId { get; set; }
        [Column("ParentObjectID")]
        public int ParentObjectId { get; set; }
        [Column("ParentTypeID")]
        public byte ParentTypeId { get; set; }
        [Column("Level")]
        public short Level { get; set; }
        [Column("ObjectPath")]
        [StringLength(4000)]
        public string? ObjectPath { get; set; }
        [Column("TypePath")]
        [StringLength(4000)]
        public string? TypePath { get; set; }
        [Column("ParentID")]
        public int ParentId { get; set; }
        [Column("VCRootID")]
        public int? VcrootId { get; set; }
    }
}
