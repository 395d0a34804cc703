/*
 * Holds one raw SQL result row for a host: id, name, cost and a parameters string, each bound by
 * column name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.KeylessRawModels.Billing
{
    public class HostCost
    {
        [Column("host_id")]
        public int HostId { get; set; }

        [Column("cost")]
        public decimal Cost { get; set; }

        [Column("host")]
        public string HostName { get; set; }

        [Column("parameters")]
        public string Parameters { get; set; }
    }
}
