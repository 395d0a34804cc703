/*
 * Builds a page of transaction-log backup jobs for the public API from jobs whose sensor matches
 * fixed category, type, enabled and computer-type filters. GetTransactionLogBackupJobs loads those
 * jobs and passes their uids to GetBackupJobsStatuses, which derives one status per job from the
 * job row and its latest session. Those statuses become display strings, and only jobs at Warning
 * or Failed are passed to GetBackupJobErrors, which reads the failure message of the latest
 * session. All three queries share the one context created per call, and the final list is sorted,
 * filtered and paged by the query.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.GrpcShared.Infos.PermissionService;
using Cyleno.Reporter.Service.Extensions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Page = Cyleno.Reporter.SortAndFind.Abstractions.Page.Page;
using IVbrJobsManager = Cyleno.Reporter.Shared.Interfaces.PublicAPI.IVbrJobsManager;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class VbrJobsManager : IVbrJobsManager
    {
        /// <summary>
        /// Returns at most one status per uid, and uids with no matching job row are absent from
        /// the result.
        /// </summary>
        private static async Task<Dictionary<Guid, BackupJobStatus>> GetBackupJobsStatuses(IEnumerable<Guid> sbJobUids,
            ReporterDbContext context)
        {
            // Projects each job to its uid, its own status, and the state and result of its most
            // recent session by start time, read without change tracking.
            var array = await context.BpSbJob
                .AsNoTracking()
                .Include(job => job.BpSbJobSessions)
                .Where(job => sbJobUids.Contains(job.Uid))
                .Select(job => new ef<Guid, int?, BpSbJobSession?>
                (
                    job.Uid,
                    job.Status,
                    job.BpSbJobSessions.OrderByDescending(js => js.StartTime).FirstOrDefault()
                ))
                .Select(sel => new eg<Guid, int?, short?, short?>
                (
                    sel.jobUid,
                    sel.jobStatus,
                    sel.lastSession!.State,
                    sel.lastSession!.Result
                ))
                .ToArrayAsync();

            var closeJobStatuses = new int?[] { 2, 3, 4, 5, 7, 8 };
            var inProcessJobStatuses = new int?[] { 2, 3, 4 };

            var dict = new Dictionary<Guid, BackupJobStatus>();

            foreach (var item in array)
            {
                // Keeps the first row if a uid appears more than once, so Add cannot throw on a
                // duplicate key.
                if (!dict.ContainsKey(item.jobUid))
                {
                    // Session state wins over session result, which wins over the job's own
                    // status. A last state of 3 gives 5, a state of 6 with result 2 gives 2, and a
                    // state of 6 with result 6 falls back to the job status, with null becoming 1.
                    // A null state or result never matches either array.
                    int? status = closeJobStatuses.Contains(item.lastSessionState)
                        ? 5
                        : (inProcessJobStatuses.Contains(item.lastSessionResult)
                            ? item.lastSessionResult
                            : item.jobStatus);
                    dict.Add(item.jobUid, (BackupJobStatus)(status ?? 1));
                }
            }

            return dict;
        }

        private static async Task<Dictionary<Guid, IEnumerable<string>>> GetBackupJobErrors(Guid[] sbJobUids,
            ReporterDbContext context)
        {
            // Orders sessions ascending and takes the last, which picks the most recent session by
            // start time, then reads its failure message.
            var array = await context.BpSbJob
                .AsNoTracking()
                .Include(j => j.BpSbJobSessions)
                .ThenInclude(js => js.BpJobLastFinishedResult)
                .Where(j => sbJobUids.Contains(j.Uid))
                .Select(j => new ej<Guid, string?>
                (
                    j.Uid,
                    j.BpSbJobSessions.OrderBy(js => js.StartTime).LastOrDefault()!.BpJobLastFinishedResult
                        .FailureMessage
                ))
                .ToArrayAsync();

            // Jobs without a message are left out, so callers treat them as having no errors. A
            // message "a\r\nb\r\na" becomes the set {a, b}, and empty lines stay here until the
            // caller removes them.
            return array
                .Where(kv => kv.rawFailures != null)
                .ToDictionary(
                    kv => kv.jobUid,
                    kv => kv.rawFailures!.Split("\r\n").ToHashSet().AsEnumerable()
                );
        }

        public async Task<IPage<TransactionLogBackupJobInfo2, object>> GetTransactionLogBackupJobs(
            SortAndFindQuery query)
        {
            // The context lives until the method returns, so both helper queries must finish
            // before then.
            await using var context = serviceProvider.CreateServiceScope()
                .ServiceProvider
                .GetRequiredService<ReporterDbContext>();

            // Loads only these five columns, and the sensor conditions are evaluated in the
            // database.
            var array = await context.BpSpJob
                .Where(j => j.BpSpInstance.BpSensor.Category == 19 && j.BpSpInstance.BpSensor.Type == 309 &&
                            j.BpSpInstance.BpSensor.IsEnabled == true &&
                            j.BpSpInstance.BpSensor.BpVirtualMachine.ComputerTypeUID == 600)
                .Select(j => new du
                <
                    Guid, string?, bool?, bool?, bool?
                >
                (
                    j.Uid,
                    j.JobName,
                    j.HasBackupInfo,
                    j.HasRestoreInfo,
                    j.HasReplInfo
                ))
                .ToArrayAsync();

            // Each flag is true when the matching info value is null or false.
            var sbJobs = array
                .ToDictionary(
                    i => i.uid,
                    i => new eh<bool, bool, bool>
                    (
                        !i.hasBackupInfo.HasValue || !i.hasBackupInfo.Value,
                        !i.hasRestoreInfo.HasValue || !i.hasRestoreInfo.Value,
                        !i.hasReplInfo.HasValue || !i.hasReplInfo.Value
                    )
                );

            var map = (await GetBackupJobsStatuses(sbJobs.Keys, context)) ??
                      throw new InvalidOperationException("Cannot determine backup job statuses");

            // Running, Pending and Stopped all show as WaitingForResources, and Idle and
            // Postprocessing both show as None.
            var jobStatuses = map
                .ToDictionary(
                    i => i.Key,
                    i => i.Value switch
                    {
                        BackupJobStatus.Running or BackupJobStatus.Pending or BackupJobStatus.Stopped =>
                            "WaitingForResources",
                        BackupJobStatus.Success => "Success",
                        BackupJobStatus.Warning => "Warning",
                        BackupJobStatus.Failed => "Failed",
                        BackupJobStatus.Idle or BackupJobStatus.Postprocessing => "None"
                    }
                );


            // Errors are fetched only for Warning and Failed jobs, so every other job gets null
            // Errors.
            var errorsMap = (await GetBackupJobErrors(map.Where(
                        kv => kv.Value == BackupJobStatus.Warning || kv.Value == BackupJobStatus.Failed
                    )
                    .Select(df => df.Key)
                    .ToArray(), context))
                ?? throw new InvalidOperationException("Cannot determine backup job errors");

            // Sorting, filtering and paging run over the in-memory list after AsQueryable, so
            // every matching job is loaded before a page is cut.
            var result = await array.Select(j => new TransactionLogBackupJobInfo2
                {
                    Uid = j.uid,
                    Name = j.jobName,
                    Status = jobStatuses[j.uid],
                    Errors = errorsMap.TryGetValue(j.uid, out var err) ? err.Where(f => f.IsNotEmpty()).ToHashSet() : null,
                    Flags = SelectTransactionLogBackupJobInfoFlags(j.hasBackupInfo, j.hasRestoreInfo, j.hasReplInfo)
                })
                .AsQueryable()
                .ToPageWithSelectAsync(query);

            return result;
        }
    }
}
