/*
 * Maps bv_monitor.IncomingRequests rows. Column attributes bind the Id-suffixed properties to the
 * columns Object, PolicyItemGroup and Category, and the last two are nullable.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Bv
{
    [System.ComponentModel.DataAnnotations.Schema.Table("IncomingRequests", Schema = "bv_monitor")]
    public class IncomingRequestsEntity
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("Object")]
        public int ObjectId { get; set; }

        [Column("PolicyItemGroup")]
        public int? PolicyItemGroupId { get; set; }

        [Column("Category")]
        public int? CategoryId { get; set; }
    }
}
