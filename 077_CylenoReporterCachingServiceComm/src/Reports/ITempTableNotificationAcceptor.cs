/*
 * Receives the name of each temporary table as it is created or deleted.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.Reports;

public interface ITempTableNotificationAcceptor
{
    void TableCreated(string tableName);
    void TableDeleted(string tableName);
}
