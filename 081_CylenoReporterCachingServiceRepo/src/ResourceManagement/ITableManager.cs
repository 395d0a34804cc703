/*
 * Declares asynchronous, cancellable release of a named table tied to a resource Guid.
 */
namespace Cyleno.Reporter.CachingService.Repository.ResourceManagement;

public interface ITableManager
{
    Task ReleaseTable(Guid resourceId, string tableName, CancellationToken cancellationToken);
}
