/*
 * Maps reporter.UITreeCache rows that hold a chain id, an object and an optional parent object.
 * Both navigations use NotSorted.Object.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Cyleno.Reporter.Entities.Reporter.NotSorted
{
    [Table("UITreeCache", Schema = "reporter")]
    public class UitreeCache
    {
        [Column("ChainID")]
        public int ChainId { get; set; }
        [Column("ObjectID")]
        public int ObjectId { get; set; }
        /// <summary>
        /// When ParentId is null, Parent is null too and the row has no parent object.
        /// </summary>
        [Column("ParentID")]
        public int? ParentId { get; set; }

        public virtual Object Object { get; set; } = null!;
        public virtual Object? Parent { get; set; }
    }
}
