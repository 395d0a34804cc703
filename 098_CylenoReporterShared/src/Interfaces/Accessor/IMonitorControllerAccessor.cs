using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Dtos.Accessor;

namespace Cyleno.Reporter.Shared.Interfaces.Accessor;
/// <summary>
/// Asks the monitoring server for host state and backup server task status.
/// </summary>
public interface IMonitorControllerAccessor
{
    /// <summary>
    /// Check if host exists in database
    /// </summary>
    Task<int> IsHostCollectedForReporter(long hostId, CancellationToken cancellationToken);

    /// <summary>
    /// Gets task status for selected backup server
    /// </summary>
    Task<BackupServerTaskStatusDto> GetBackupServerTaskStatus(long hostId, CancellationToken cancellationToken);

    /// <summary>
    /// Gets all backup servers with task status
    /// </summary>
    Task<IReadOnlyCollection<BackupServerTaskStatusDto>> GetBackupServersTaskStatus(CancellationToken cancellationToken);
}
