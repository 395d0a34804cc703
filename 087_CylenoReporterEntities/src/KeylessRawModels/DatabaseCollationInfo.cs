/*
 * Holds the server and database collation names read by one raw query.
 */
namespace Cyleno.Reporter.Entities.KeylessRawModels
{
    public class DatabaseCollationInfo
    {
        public string ServerCollation { get; set; }
        public string DatabaseCollation { get; set; }
    }
}
