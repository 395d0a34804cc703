/*
 * Declares the contract for managing the service's database connection: testing and switching
 * connection parameters, reading and setting the maintenance state, reading database info and
 * resetting the cache. TestConnectionStringAsync and ChangeDatabaseAsync take the same parameters,
 * including the ignoreDbContentCheck flag.
 */
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.DbConnection;
using Cyleno.Reporter.CachingService.Common.Models.Maintenance;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.Maintenance;

public interface IMaintenanceManager
{
    Task<TestDbConnectionResultDto> TestConnectionStringAsync(DbConnectionParams connectionParams,
        bool ignoreDbContentCheck, CancellationToken cancellationToken);

    Task ChangeDatabaseAsync(DbConnectionParams connectionParams,
        bool ignoreDbContentCheck, CancellationToken cancellationToken);

    DbConnectionParams GetConnectionParams();

    MaintenanceState GetMaintenanceState();

    void SetMaintenanceState(MaintenanceState state);

    void CheckAndThrowMaintenanceInProgress();

    Task<DatabaseInfo> GetDbConnectionInfo(CancellationToken ct);

    Task ResetCache(CancellationToken cancellationToken);
}
