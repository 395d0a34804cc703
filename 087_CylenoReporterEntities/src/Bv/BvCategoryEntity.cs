/*
 * Maps bv_monitor.Category rows to EF Core, binding Id to column ID and adding an optional
 * ObjectType enum.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Bv
{
    [System.ComponentModel.DataAnnotations.Schema.Table("Category", Schema = "bv_monitor")]
    public class BvCategoryEntity
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("ObjectType")]
        public BvCategoryObjectType? ObjectType { get; set; }
    }
}
