/*
 * Carries one raw query row per datastore: id, name, server name and an integer factor, each bound
 * to its result column by the Column attributes.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.KeylessRawModels.Billing
{
    public class DatastoreCostMultipliers
    {
        [Column("ID")]
        public int DatastoreId { get; set; }
        
        [Column("Name")]
        public string Name { get; set; }

        [Column("Bname")]
        public string ServerName { get; set; }

        [Column("Factor")]
        public int Factor { get; set; }

    }
}
