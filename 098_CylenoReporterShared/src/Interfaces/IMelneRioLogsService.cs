/*
 * Declares a start-and-poll pair for a logs task: starting returns an AsyncTaskStatus, and status
 * is later read by task Guid plus the same user id.
 */
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Infos;

namespace Cyleno.Reporter.Shared.Interfaces;
public interface IMelneRioLogsService
{
    Task<AsyncTaskStatus> StartMelneRioLogsTask(MelneRioLogsRequest request, int userId, CancellationToken cancellationToken);

    Task<AsyncTaskStatus> GetMelneRioLogsTaskStatus(System.Guid taskId, int userId, CancellationToken cancellationToken);
}
