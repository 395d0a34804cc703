/*
 * Maps reporter.RootObjectVisibility, keyed by ObjectId. Object resolves to NotSorted.Object
 * rather than System.Object, since the enclosing namespace wins over using System.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Cyleno.Reporter.Entities.Reporter.NotSorted
{
    [Table(nameof(RootObjectVisibility), Schema = "reporter")]
    public class RootObjectVisibility
    {
        [Key]
        [Column("Object")]
        public int ObjectId { get; set; }

        public virtual Object Object { get; set; } = null!;
    }
}
