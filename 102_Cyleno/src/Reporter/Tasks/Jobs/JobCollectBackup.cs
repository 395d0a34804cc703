/*
 * Collects backup data for one task session by running the external retriever program as a child
 * process, then applies its outcome to the session. Execute checks the license and the task's
 * settings row, and creates an access token pair with a fixed login. It builds a
 * RetrieverConfiguration whose program path and argument string start the process, passing the
 * license type, ids, log path, web API port and refresh token. After the process exits, a non-Ok
 * code throws. Otherwise the stored session status is read back, Failed or Warning is copied onto
 * the session, and the report cache is committed.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using MelneRio.Enums;
using SelvoVio;
using MelneRio.TokenProvider;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Settings;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Tasks.Jobs.Collecting;
using Cyleno.Reporter.Tasks.Jobs.JobObjectProcess;
using Cyleno.Retriever;
using JobProcess = Cyleno.Reporter.Tasks.Jobs.JobObjectProcess.JobProcess;

namespace Cyleno.Reporter.Tasks.Jobs
{
    public class JobCollectBackup : IScheduleTaskInstance
    {
        private readonly ILicenseInformationService _licenseService;

        private readonly IAccessTokenProvider _tokenProvider;

        private Serilog.ILogger Log { get; }

        private IScheduleTaskSession Session { get; }

        private const int MonitorPollingIntervalSec = 20;

        public JobCollectBackup(
            IScheduleTaskSession session,
            ILicenseInformationService licenseService,
            IAccessTokenProvider tokenProvider,
            Serilog.ILogger log)
        {
            _licenseService = licenseService;
            _tokenProvider = tokenProvider;
            Session = session ?? throw new ArgumentException("session");
            Log = log;

            session.SyncProgressFromDb();
            session.SetTaskTimeout(TimeoutSettings.JobServerTimeoutMinutes);
        }

        public async Task Execute(IProgress<int> progress, CancellationToken cancelToken)
        {
            await _licenseService.CheckLicenseAsyncAndThrow(cancelToken);

            // The context is scoped to this existence check and disposed before the retriever
            // starts, so this check holds no connection while the process runs.
            await using (var context = new ReporterDbContext())
            {
                var task = await context.TaskContainerBackup.SingleOrDefaultAsync(e => !e.IsDeleted && e.TaskId == Session.TaskId, cancelToken);
                if (task == null)
                    throw new InvalidOperationException($"{nameof(TaskContainerBackup)} for task[{Session.TaskId}] not found");
            }

            // A new token pair is created on each run with the Viewer role and the
            // PortalRestricted flag. Only its refresh token is handed on, as SecretKey.
            var tokenPair = await _tokenProvider.CreateTokenPair(new TokenRequestData
            {
                Login = "CollectBackupJob",
                Role = AccessTokenRole.Viewer,
                Flags = AccessTokenFlags.PortalRestricted,
                TokenPurpose = "CollectBackupJob",
            }, cancelToken);

            // LogName joins the shared tasks log directory with the escaped task name and id. For
            // example, task name Daily with id 7 gives Daily_tid7 before escaping.
            var retrieverConfig = new RetrieverConfiguration
            {
                License = (await _licenseService.GetLicenseInfo(cancelToken)).LicenseType,
                Mode = RetrieverConfiguration.ModeEnum.Backup,
                TaskId = Session.TaskId,
                SessionId = Session.SessionId,
                LogName = Path.Combine(Cyleno.Reporter.Shared.SharedConstants.TasksLogDirectory, LogConfiguration.EscapeFileName($"{Session.TaskName}_tid{Session.TaskId}")),
                WebApiPort = ReporterSettings.WebApiHttpsPort,
                SecretKey = tokenPair.JwtRefreshToken
            };

            using var retrieverJob = JobProcess.RunJob(retrieverConfig.GetProgramPath(), retrieverConfig.GetArgumentStr(), Log, true);
            // WaitForExit yields the process exit code, which is cast directly to
            // RetrieverReturnCode. Any value other than Ok is treated as failure.
            RetrieverReturnCode errorCode = (RetrieverReturnCode)await retrieverJob.WaitForExit(cancelToken);
            if (errorCode != RetrieverReturnCode.Ok)
            {
                // A failing exit code seen after cancellation has been requested is raised as
                // OperationCanceledException instead of InvalidOperationException.
                if (cancelToken.IsCancellationRequested)
                    throw new OperationCanceledException();
                throw new InvalidOperationException($"Failed to retrieve data. Error code: {errorCode}");
            }

            await using (var context = new ReporterDbContext())
            {
                // FirstAsync throws if the session row is missing. The status is read without
                // tracking. Only Failed and Warning change the session's state, and any other
                // stored status leaves it as it is.
                var statusInDb = await context.TaskSessions
                    .AsNoTracking()
                    .Where(s => s.Id == Session.SessionId)
                    .Select(s => s.Status)
                    .FirstAsync(cancelToken);
                if (statusInDb == ScheduleSessionStatus.Failed)
                    await Session.SetFailStateAsync();
                if (statusInDb == ScheduleSessionStatus.Warning)
                    await Session.SetWarnStateAsync();
                await Session.AddSessionLogInfoAsync("Updating reporting data...");
                // The cache commit runs after a Failed or Warning status as well, because only an
                // exception stops it.
                await RsCacheManager.CommitSsrsCache(context, Log, Session.SessionId);
                await Session.AddSessionLogInfoAsync("Finished updating reporting data");
            }
        }

        public Task Rollback(IProgress<int> progress, ScheduleTaskRollbackReason rollbackReason, CancellationToken cancelToken) => Task.CompletedTask;
    }
}
