using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Infos;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// IMelneRioLogsService in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class MelneRioLogsService : IMelneRioLogsService
    {
        public Task<AsyncTaskStatus> StartMelneRioLogsTask(MelneRioLogsRequest request, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
        public Task<AsyncTaskStatus> GetMelneRioLogsTaskStatus(System.Guid taskId, int userId, CancellationToken cancellationToken) => throw new NotSupportedException("not part of this build");
    }
}
