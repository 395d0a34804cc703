/*
 * Multiplier factor for one datastore, along with its id, server name and datastore name.
 */
namespace Cyleno.Reporter.Shared.Infos.Billing
{
    public class DatastoreMultiplierInfo
    {
        public int DatastoreId { get; set; }
        public string ServerName { get; set; }
        public string Name { get; set; }
        public int Factor { get; set; }
    }
}
