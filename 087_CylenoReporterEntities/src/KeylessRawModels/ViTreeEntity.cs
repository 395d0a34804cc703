/*
 * Holds one row of a raw tree query, with id, parent id, display value, object key and type, and
 * creation and deletion ids.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.KeylessRawModels
{
    public class ViTreeEntity
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("ParentID")]
        public int ParentId { get; set; }

        /// <summary>
        /// Maps the Value column; required means code that builds this object must set it in the
        /// initializer.
        /// </summary>
        [Column("Value")]
        public required string Name { get; set; }

        [Column("ObjectKey")]
        public string ObjectKey { get; set; }

        /// <summary>
        /// The TypeID column is read as a byte, so it holds values 0 to 255.
        /// </summary>
        [Column("TypeID")]
        public byte ObjectType { get; set; }

        [Column("CreationID")]
        public int CreationId { get; set; }

        [Column("DeletionID")]
        public int DeletionId { get; set; }
    }
}
