/*
 * Holds one row of a raw tree query: an id, an optional parent id, name, attribute name and object
 * type.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.KeylessRawModels
{
    public class BvTreeEntity
    {
        [Column("ID")]
        public int Id { get; set; }

        /// <summary>
        /// A NULL ParentID reads as null here.
        /// </summary>
        [Column("ParentID")]
        public int? ParentId { get; set; }

        [Column("Name")]
        public string Name { get; set; }

        [Column("AttributeName")]
        public string AttributeName { get; set; }

        [Column("ObjectType")]
        public int? ObjectType { get; set; }

        /// <summary>
        /// The property named Category is bound to the Type column and read as a bool.
        /// </summary>
        [Column("Type")]
        public bool Category { get; set; }
    }
}
