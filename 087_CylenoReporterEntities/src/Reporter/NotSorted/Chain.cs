/*
 * Maps reporter.Chain rows, each linking a parent object type to a child object type, with
 * optional flags for ignoring either side.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.NotSorted
{
    [Table("Chain", Schema = "reporter")]
    public class Chain
    {
        [Column("ChainID")]
        public int ChainId { get; set; }
        [Column("ParentType")]
        public byte ParentTypeId { get; set; }
        [Column("ChildType")]
        public byte ChildTypeId { get; set; }
        /// <summary>
        /// Nullable, so each flag has three states: true, false or unset.
        /// </summary>
        [Column("IgnoreParent")]
        public bool? IgnoreParent { get; set; }
        [Column("IgnoreChild")]
        public bool? IgnoreChild { get; set; }

        public virtual ObjectType ChildType { get; set; }
        public virtual ObjectType ParentType { get; set; }
    }
}
