/*
 * Builds SQL Server parameter names with an @ prefix, so column Id becomes @Param_Id.
 */
namespace MelneRio.Agent.DataCollectionService.EF.BulkInsert.Providers
{
    public class MsSqlBulkInsertProvider : IBulkInsertProvider
    {
        public string GetParameterName(string columnName)
        {
            return "@Param_" + columnName;
        }
    }
}
