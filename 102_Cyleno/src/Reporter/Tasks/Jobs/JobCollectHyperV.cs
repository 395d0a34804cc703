/*
 * Runs the external retriever program in its HyperV mode for one task session, then applies the
 * result to the session. Execute logs that the collector is starting, checks the license and the
 * task's settings row, and builds a RetrieverConfiguration with the license type, ids and a
 * per-task log path. It then waits for the child process to exit. A non-Ok exit code throws.
 * Otherwise the stored session status is read back, Failed or Warning is copied onto the session,
 * and the report cache is committed. Unlike the backup job, it passes no access token or web API
 * port to the retriever.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Settings;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.EventObjects;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Tasks.Jobs.JobObjectProcess;
using Cyleno.Retriever;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Tasks.Jobs.Collecting;
using JobProcess = Cyleno.Reporter.Tasks.Jobs.JobObjectProcess.JobProcess;

namespace Cyleno.Reporter.Tasks.Jobs
{
    public class JobCollectHyperV : IScheduleTaskInstance
    {
        private readonly ILicenseInformationService _licenseService;

        private Serilog.ILogger Log { get; }

        private IScheduleTaskSession Session { get; }

        public JobCollectHyperV(
            IScheduleTaskSession session,
            ILicenseInformationService licenseService,
            Serilog.ILogger log)
        {
            _licenseService = licenseService;
            Session = session ?? throw new ArgumentException("session");
            session.SetTaskTimeout(TimeoutSettings.JobServerTimeoutMinutes);
            Log = log;
            session.SyncProgressFromDb();
        }

        public async Task Execute(IProgress<int> progress, CancellationToken cancelToken)
        {
            // This log entry is written before the license check, so it is recorded even when that
            // check throws.
            await Session.AddSessionLogInfoAsync("Initializing data collector");
            await _licenseService.CheckLicenseAsyncAndThrow(cancelToken);

            // The context is disposed before the retriever starts, so this existence check holds
            // no connection while the process runs.
            await using (var context = new ReporterDbContext())
            {
                var task = await context.TaskContainerHyperV.SingleOrDefaultAsync(e => !e.IsDeleted && e.TaskId == Session.TaskId, cancelToken);
                if (task == null)
                    throw new InvalidOperationException($"{nameof(TaskContainerHyperV)} for task[{Session.TaskId}] not found");
            }

            // LogName joins the shared tasks log directory with the escaped task name and id. For
            // example, task name Nightly with id 12 gives Nightly_tid12 before escaping.
            var retrieverConfig = new RetrieverConfiguration
            {
                License = (await _licenseService.GetLicenseInfo(cancelToken)).LicenseType,
                Mode = RetrieverConfiguration.ModeEnum.HyperV,
                TaskId = Session.TaskId,
                SessionId = Session.SessionId,
                LogName = Path.Combine(Cyleno.Reporter.Shared.SharedConstants.TasksLogDirectory, LogConfiguration.EscapeFileName($"{Session.TaskName}_tid{Session.TaskId}")),
            };

            using var retrieverJob = JobProcess.RunJob(retrieverConfig.GetProgramPath(), retrieverConfig.GetArgumentStr(), Log, true);
            // The exit code is cast directly to RetrieverReturnCode, and any value other than Ok
            // is treated as a failure.
            RetrieverReturnCode errorCode = (RetrieverReturnCode)await retrieverJob.WaitForExit(cancelToken);
            if (errorCode != RetrieverReturnCode.Ok)
            {
                // If cancellation was requested, the failing exit code is reported as
                // OperationCanceledException instead of a retriever failure.
                if (cancelToken.IsCancellationRequested)
                    throw new OperationCanceledException();
                throw new InvalidOperationException($"Retriever process failed with code: {errorCode}");
            }

            await using (var context = new ReporterDbContext())
            {
                // FirstAsync throws when the session row is missing. Failed and Warning are
                // mirrored onto the session, and every other stored status leaves it unchanged.
                var statusInDb = await context.TaskSessions
                    .AsNoTracking()
                    .Where(s => s.Id == Session.SessionId)
                    .Select(s => s.Status)
                    .FirstAsync(cancelToken);
                if (statusInDb == ScheduleSessionStatus.Failed)
                    await Session.SetFailStateAsync();
                if (statusInDb == ScheduleSessionStatus.Warning)
                    await Session.SetWarnStateAsync();
                await Session.AddSessionLogInfoAsync("Updating report data...");
                // The cache commit runs whatever status was mirrored above. Only an exception from
                // the earlier steps prevents it.
                await RsCacheManager.CommitSsrsCache(context, Log, Session.SessionId);
                await Session.AddSessionLogInfoAsync("Updating report data has been completed.");
            }
        }

        public Task Rollback(IProgress<int> progress, ScheduleTaskRollbackReason rollbackReason, CancellationToken cancelToken) => Task.CompletedTask;
    }
}
