/*
 * Declares one method that maps a column name to a bulk-insert parameter name.
 */
namespace MelneRio.Agent.DataCollectionService.EF.BulkInsert;

public interface IBulkInsertProvider
{
    string GetParameterName(string columnName);
}
