/*
 * Builds SQLite parameter names with a $ prefix, so column Id becomes $Param_Id.
 */
using Microsoft.Data.Sqlite;

namespace MelneRio.Agent.DataCollectionService.EF.BulkInsert.Providers
{
    public class SQLiteBulkInsertProvider : IBulkInsertProvider
    {
        public string GetParameterName(string columnName)
        {
            return "$Param_" + columnName;
        }
    }
}
