/*
 * Runs one vCloud collection session in the same steps as the other collection job. It checks the
 * license, requires exactly one non-deleted vCloud container for the task, and runs the retriever
 * in VCloud mode as a separate process. A non-Ok exit code throws. Otherwise the status the
 * retriever stored is applied to the session, and the report cache is committed.
 */
using Microsoft.EntityFrameworkCore;
using Serilog;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Tasks.Jobs.Collecting;
using Cyleno.Retriever;

namespace Cyleno.Reporter.Tasks.Jobs
{
    public partial class JobCollectvCloud : IScheduleTaskInstance
    {
        /// <summary>
        /// Sets the session timeout and syncs stored progress before Execute runs.
        /// </summary>
        public JobCollectvCloud(IScheduleTaskSession session, ILicenseInformationService licenseService, ILogger log) :
            base()
        {
            _licenseService = licenseService;
            Session = session ?? throw new ArgumentException(nameof(session));

            session.SetTaskTimeout(TimeoutSettings.JobServerTimeoutMinutes);
            Log = log;

            session.SyncProgressFromDb();
        }

        private ILogger Log { get; }
        private readonly ILicenseInformationService _licenseService;


        IScheduleTaskSession Session { get; }
        public async Task Execute(IProgress<int> progress, CancellationToken cancelToken)
        {
            await Session.AddSessionLogInfoAsync("Initializing data collector");
            await _licenseService.CheckLicenseAsyncAndThrow(cancelToken);

            await using (ReporterDbContext context = new ReporterDbContext())
            {
                // Throws if there is no non-deleted container for the task or more than one,
                // before any process starts.
                TaskContainerVcloud taskTree = await context.TaskContainerVclouds.SingleOrDefaultAsync(e => !e.IsDeleted && e.TaskId == Session.TaskId, cancelToken)
                    ?? throw new InvalidOperationException($"{nameof(TaskContainerVcloud)} for task[{Session.TaskId}] not found");
            }

            // LogName combines the escaped task name and ID, for example Nightly with ID 7 gives
            // Nightly_tid7, under the tasks log directory.
            var settings = new Cyleno.Retriever.RetrieverConfiguration()
            {
                Mode = Cyleno.Retriever.RetrieverConfiguration.ModeEnum.VCloud,
                License = (await _licenseService.GetLicenseInfo(cancelToken)).LicenseType,
                TaskId = Session.TaskId,
                SessionId = Session.SessionId,
                LogName = Path.Combine(SharedConstants.TasksLogDirectory, global::Cyleno.Reporter.Settings.LogConfiguration.EscapeFileName($"{Session.TaskName}_tid{Session.TaskId}")),
            };

            using JobObjectProcess.JobProcess retrieverJob = JobObjectProcess.JobProcess.RunJob(settings.GetProgramPath(), settings.GetArgumentStr(), Log, true);

            // Waits for the retriever to exit, observing cancelToken, and interprets its exit code
            // as a RetrieverReturnCode.
            RetrieverReturnCode retrieverRetCode = (RetrieverReturnCode)await retrieverJob.WaitForExit(cancelToken);

            if (retrieverRetCode != RetrieverReturnCode.Ok)
            {
                // Reports a cancelled run as OperationCanceledException instead of a retriever
                // failure.
                if (cancelToken.IsCancellationRequested) throw new OperationCanceledException();

                throw new InvalidOperationException($"Retriever process failed with code: {retrieverRetCode}");
            }

            await using (ReporterDbContext context = new ReporterDbContext())
            {
                // Reads the status that the retriever saved, without tracking; a missing session
                // row makes FirstAsync throw.
                ScheduleSessionStatus statusInDb = await context.TaskSessions.
                    AsNoTracking().
                    Where(s => s.Id == Session.SessionId).
                    Select(s => s.Status).
                    FirstAsync(cancelToken);

                // Failed and Warning are the only stored statuses applied; neither one stops the
                // commit below.
                if (statusInDb == ScheduleSessionStatus.Failed)
                    await Session.SetFailStateAsync();

                if (statusInDb == ScheduleSessionStatus.Warning)
                    await Session.SetWarnStateAsync();

                await Session.AddSessionLogInfoAsync("Updating report data...");

                // Commits the collected data after the status is applied, whatever that status is.
                await RsCacheManager.CommitSsrsCache(context, Log, Session.SessionId);

                await Session.AddSessionLogInfoAsync("Updating report data has been completed.");
            }
        }
    }
}
