/*
 * Holds one raw query row pairing a table name with an existence flag.
 */
namespace Cyleno.Reporter.Entities.KeylessRawModels
{
    public class TableExists
    {
        public string TableName { get; set; }

        public bool IsExists { get; set; }
    }
}
