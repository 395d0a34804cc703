/*
 * Lists, one page at a time, the jobs that actually do the work under one backup copy job, as
 * BackupCopyChildJobInfo2 rows. GetBackupCopyChildJobsAsync2 first confirms the parent job with
 * CheckBackupCopyJobExistOrThrow, then walks two levels of BpChildJob links to build the set of
 * worker job ids. Statuses and details for that set come from GetJobStatusesAsync and
 * GetJobDetailsAsync, and statuses still None are filled from a monitor stored procedure for the
 * workers' servers. The workers' BpJob rows are then projected with session figures and paged, all
 * on one ReporterDbContext that lives until the page has been read.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Extensions;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Abstractions.Parameters;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.Services;
using Cyleno.Reporter.Shared.Parameters.PublicAPI;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.ListModels;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// Manager for getting VBR jobs info through the Public Api
    /// </summary>
    public partial class VbrJobsManager : IVbrJobsManager
    {
        #region Public Methods

        public async Task<IPage<BackupCopyChildJobInfo2, object>> GetBackupCopyChildJobsAsync2(Guid backupCopyJobUid, SortAndFindQuery query = null)
        {
            // The context is disposed when the method returns, so the page query at the end has to
            // be awaited here rather than returned as a pending task.
            await using var context = new ReporterDbContext();

            await CheckBackupCopyJobExistOrThrow(context, backupCopyJobUid);

            // Direct children of the backup copy job; if there are none, the worker set is empty
            // and the page has no rows.
            var children = await context.BpChildJob
                .AsNoTracking()
                .Where(cj => cj.ParentJobId == backupCopyJobUid)
                .Select(cj => cj.Uid)
                .ToArrayAsync();

            // ====== ВАЖНО: нормализуем детей и достаем gcm-ссылки одной выборкой ======
            var gcmPairs = await context.BpChildJob
                .AsNoTracking()
                .Where(gcj => children.Contains(gcj.ParentJobId!.Value))
                .Select(gcj => new { parentUid = gcj.ParentJobId!.Value, childUid = gcj.Uid })
                .ToArrayAsync();

            // Example: children A and B, where A owns A1 and A2 and B owns nothing, give {A: [A1,
            // A2]}; the next two steps turn this into workers {B, A1, A2}, so a child that owns
            // jobs is replaced by them and a plain child stays.
            var gcmRefsByParent = gcmPairs
                .GroupBy(gc => gc.parentUid)
                .ToDictionary(g => g.Key, g => g.Select(gg => gg.childUid)); // parent -> [child...]

            // trueWorkers = (children as parents) ∪ (включенные в группы дети)
            var trueWorkers = children.ToHashSet();
            trueWorkers.ExceptWith(gcmRefsByParent.Keys);                         // не дублируем те, что уже parent (GCM)
            trueWorkers.UnionWith(gcmRefsByParent.Values.SelectMany(x => x));     // добавим всех детей из групп (GCM/regular)
            // =========================================================================

            var jobStatuses = await GetJobStatusesAsync(context, trueWorkers);
            var jobDetails = await GetJobDetailsAsync(context, trueWorkers.ToArray());

            // Distinct server ids of the workers, so each server appears once in the procedure's
            // list.
            var serverIds = await context.BpJob
                .AsNoTracking()
                .Where(j => trueWorkers.Contains(j.Uid))
                .Select(j => j.BpServerId)
                .Distinct()
                .ToArrayAsync();

            // When none of the workers is found in BpJob there is nothing to look up, so the
            // procedure call is skipped.
            if (serverIds.Length != 0)
            {
                // The procedure takes one string of ids joined by semicolons, e.g. ids x and y
                // become "x;y".
                var serverListParameter = string.Join(';', serverIds);
                var procedureResult = await context.InvokeStoredProcedureAsync(
                    "[monitor].[sp_bp_get_app_job_list]",
                    [new ProcedureParameter("server_id_list", System.Data.DbType.String, serverListParameter)],
                    null);

                // Rows lacking job_id or status are dropped, as are rows whose job_id is not a
                // Guid; a status that does not parse as an int becomes 1 before the cast to
                // BackupJobStatus. Each remaining job_id must be unique, since ToDictionary throws
                // on a repeated key.
                var sqlJobStatuses = procedureResult.Select(d => new
                {
                    jobUid = d.TryGetValue("job_id", out var jobUidValue) ? jobUidValue : null,
                    StatusObj = d.TryGetValue("status", out var statusValue) ? statusValue : null,
                }).Where(sel => sel.jobUid != null && sel.StatusObj != null)
                .Select(sel => new
                {
                    jobUid = Guid.TryParse(sel.jobUid!.ToString(), out var jobUid) ? jobUid : Guid.Empty,
                    StatusInt = int.TryParse(sel.StatusObj!.ToString(), out var statusInt) ? statusInt : 1,
                }).Where(sel => sel.jobUid != Guid.Empty)
                .Select(sel => new
                {
                    jobUid = sel.jobUid,
                    jobStatus = (BackupJobStatus)sel.StatusInt,
                }).ToDictionary(kv => kv.jobUid, kv => kv.jobStatus);

                // The procedure only fills gaps: a status is taken when the worker already has an
                // entry from GetJobStatusesAsync that is None and the procedure reports something
                // other than None. Jobs missing from jobStatuses get no entry here, and known
                // statuses are not overwritten.
                foreach (var kv in sqlJobStatuses
                    .Where(kv => kv.Value != BackupJobStatus.None
                        && jobStatuses.ContainsKey(kv.Key)
                        && jobStatuses[kv.Key] == BackupJobStatus.None))
                {
                    jobStatuses[kv.Key] = kv.Value;
                }
            }

            // Every row names the backup copy job as its parent, even a worker found one level
            // down. Last run, last duration and transferred bytes come from the session with the
            // latest StartTime, summing Transferred over its tasks; the duration is null while the
            // status is Running, and the average covers all sessions.
            var jobsQuery = context.BpJob
                .AsNoTracking()
                .Include(j => j.BpJobSessions)
                .ThenInclude(js => js.BpSessionTasks)
                .Where(j => trueWorkers.Contains(j.Uid))
                .Select(j => new BackupCopyChildJobInfo2
                {
                    ChildJobUid = j.Uid,
                    Name = j.Name,
                    ParentJobUid = backupCopyJobUid,
                    BackupServerId = j.BpServerId,
                    Status = jobStatuses.ContainsKey(j.Uid)
                        ? jobStatuses[j.Uid]
                        : BackupJobStatus.None,
                    Details = jobDetails.ContainsKey(j.Uid)
                        ? jobDetails[j.Uid]
                        : Array.Empty<string>(),
                    LastRun = j.BpJobSessions
                        .OrderByDescending(job => job.StartTime)
                        .FirstOrDefault().StartTime,
                    LastRunDurationSec =
                        jobStatuses.ContainsKey(j.Uid) && jobStatuses[j.Uid] == BackupJobStatus.Running
                        ? (int?)null
                        : j.BpJobSessions
                            .OrderByDescending(s => s.StartTime)
                            .FirstOrDefault().Duration,
                    AvgDurationSec = (int?)j.BpJobSessions.Average(session => session.Duration),
                    LastTransferredDataBytes = j.BpJobSessions
                        .OrderByDescending(job => job.StartTime)
                        .FirstOrDefault()
                        .BpSessionTasks
                        .Sum(task => task.Transferred)
                });

            // Sorting, filtering and paging by query, which defaults to null, are applied to the
            // projected rows.
            return await jobsQuery.ToPageWithSelectAsync(query);
        }

        #endregion
    }
}
