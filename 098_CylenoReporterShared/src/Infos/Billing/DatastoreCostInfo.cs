/*
 * Cost and capacity of one datastore, identified by its id and name, both held as decimal.
 */
namespace Cyleno.Reporter.Shared.Infos.Billing
{
    public class DatastoreCostInfo
    {
        public int DatastoreId { get; set; }
        public string DatastoreName { get; set; }
        public decimal Capacity { get; set; }
        public decimal Cost { get; set; }
    }
}
