/*
 * Maps bv_monitor.PolicyItemGroup rows, binding Id to column ID and GroupId to the column named
 * Group.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Bv
{
    [System.ComponentModel.DataAnnotations.Schema.Table("PolicyItemGroup", Schema = "bv_monitor")]
    public class PolicyItemGroupEntity
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("Group")]
        public int GroupId { get; set; }
    }
}
