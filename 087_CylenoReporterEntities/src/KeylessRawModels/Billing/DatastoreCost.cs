/*
 * Holds one row of a raw SQL result, mapped by column name, pairing a datastore's id and name with
 * its capacity and cost.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.KeylessRawModels.Billing
{
    public class DatastoreCost
    {
        [Column("store_id")]
        public int DatastoreId { get; set; }

        [Column("capacity")]
        public decimal Capacity { get; set; }

        [Column("cost")]
        public decimal Cost { get; set; }

        [Column("name")]
        public string DatastoreName { get; set; }
    }
}
