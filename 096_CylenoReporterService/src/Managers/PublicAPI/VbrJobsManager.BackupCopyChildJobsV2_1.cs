/*
 * Builds one page of summaries of the jobs under a Backup Copy job. It finds the job's direct
 * children and replaces any child that has children of its own with those grandchildren. This goes
 * down one level only. Statuses from GetJobStatusesAsync are then merged with statuses that a
 * stored procedure returns for the servers those jobs run on. Each job is projected with data from
 * its latest session and its average duration, then sorted, filtered and paged by the query.
 */
namespace Cyleno.Reporter.Service.Managers.PublicAPI;

using Cyleno.Reporter.SortAndFind.Abstractions;
using Entities;
using Entities.Extensions;
using Entities.Monitor.Backup;
using Entities.Procedures.Extensions;
using Microsoft.EntityFrameworkCore;
using Shared.Infos.PublicAPI.VbrJobs;
using Shared.Interfaces.PublicAPI;
using SortAndFind.Abstractions.Page;
using SortAndFind.Extensions;
using System.Data;

public partial class VbrJobsManager : IVbrJobsManager
{
    /// <summary>
    /// Retrieves a paginated list of child jobs for the specified Backup Copy job UID.
    /// </summary>
    /// <param name="backupCopyJobUid">The unique identifier of the Backup Copy job.</param>
    /// <param name="query">Page arguments.</param>
    /// <returns>A paginated list of child job information.</returns>
    public async Task<IPage<BackupCopyChildJobInfo, object>> GetBackupCopyChildJobsAsync(Guid backupCopyJobUid, SortAndFindQuery query = null)
    {
        await using var db = new ReporterDbContext();
        // Fails before any other query runs when the parent job cannot be found.
        await CheckBackupCopyJobExistOrThrow(db, backupCopyJobUid);

        var children = await db.BpChildJob
            .AsNoTracking()
            .Where(cj => cj.ParentJobId == backupCopyJobUid)
            .Select(cj => cj.Uid)
            .ToArrayAsync();

        // Loads one level of sub-jobs below each direct child, as parent and child uid pairs.
        var allWorkers = await db.BpChildJob
            .AsNoTracking()
            .Where(gcj => children.Contains(gcj.ParentJobId!.Value))
            .Select(gcj => new { ParentUid = gcj.ParentJobId!.Value, ChildUid = gcj.Uid })
            .ToArrayAsync();

        var gChildren = allWorkers
            .GroupBy(gc => gc.ParentUid)
            .ToDictionary(g => g.Key, g => g.Select(gg => gg.ChildUid));

        // For example, children A and B, where B has sub-jobs C and D, give workers {A, C, D}.
        // Childless children stay, and parents are swapped for their sub-jobs.
        var trueWorkers = children
            .Except(gChildren.Keys)
            .Concat(gChildren.SelectMany(gcm => gcm.Value))
            .ToHashSet();

        var jobStatuses = await GetJobStatusesAsync(db, trueWorkers);

        var serverIds = await db.BpJob
            .AsNoTracking()
            .Where(j => trueWorkers.Contains(j.Uid))
            .Select(j => j.BpServerId)
            .Distinct()
            .ToArrayAsync();

        // With no servers, the stored procedure is skipped and only the statuses from
        // GetJobStatusesAsync apply.
        if (serverIds.Length != 0)
        {
            // All distinct server ids go to the procedure as one ';'-separated string.
            var serverIdList = string.Join(';', serverIds);
            var rows = await db.InvokeStoredProcedureAsync(
                "[monitor].[sp_bp_get_app_job_list]",
                new[] { new ProcedureParameter("server_id_list", DbType.String, serverIdList) },
                null,
                false);

            // Rows without job_id or status, or with a job_id that does not parse as a Guid, are
            // dropped. A status that does not parse becomes 1 before the enum cast. ToDictionary
            // throws if the procedure returns the same job_id twice.
            var procedureStatuses = rows
                .Select(d => new
                {
                    jobUid = d.TryGetValue("job_id", out var jobIdObj) ? jobIdObj : null,
                    StatusObj = d.TryGetValue("status", out var statusObj) ? statusObj : null,
                })
                .Where(sel => sel.jobUid != null && sel.StatusObj != null)
                .Select(sel => new
                {
                    jobUid = Guid.TryParse(sel.jobUid.ToString(), out var parsedUid) ? parsedUid : Guid.Empty,
                    StatusInt = int.TryParse(sel.StatusObj.ToString(), out var parsedStatus) ? parsedStatus : 1,
                })
                .Where(sel => sel.jobUid != Guid.Empty)
                .Select(sel => new { sel.jobUid, Status = (BackupJobStatus)sel.StatusInt })
                .ToDictionary(kv => kv.jobUid, kv => kv.Status);

            // A status already known as anything other than None is overwritten by the
            // procedure's value; None is kept. Jobs missing from jobStatuses are added.
            foreach (var (guid, status) in procedureStatuses.Where(kv => !jobStatuses.TryGetValue(kv.Key, out var old) || old is not BackupJobStatus.None))
            {
                jobStatuses[guid] = status;
            }
        }

        // Sessions and their tasks are included so the projection below can read the latest
        // session's tasks. No query runs until paging.
        var jobsWithSessions = db.BpJob
            .AsNoTracking()
            .Include(j => j.BpJobSessions)
                .ThenInclude(js => js.BpSessionTasks);

        // LastRunDurationSec is null while the merged status is Running. LastRun and
        // LastTransferredDataBytes both come from the session with the latest StartTime.
        var childJobs = jobsWithSessions
            .Where(j => trueWorkers.Contains(j.Uid))
            .Select(j => new BackupCopyChildJobInfo
            {
                ChildJobUid = j.Uid,
                Name = j.Name,
                ParentJobUid = backupCopyJobUid,
                BackupServerId = j.BpServerId,
                Status = jobStatuses.ContainsKey(j.Uid) ? jobStatuses[j.Uid] : BackupJobStatus.None,
                LastRun = j.BpJobSessions.OrderByDescending(job => job.StartTime).FirstOrDefault().StartTime,
                LastRunDurationSec = jobStatuses.ContainsKey(j.Uid) && jobStatuses[j.Uid] == BackupJobStatus.Running ? null : j.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault().Duration,
                AvgDurationSec = (int?)j.BpJobSessions.Average(session => session.Duration),
                LastTransferredDataBytes = j.BpJobSessions.OrderByDescending(job => job.StartTime).FirstOrDefault().BpSessionTasks.Sum(task => task.Transferred),
            });

        // The built query runs here, with the caller's sorting, filtering and paging applied.
        return await childJobs.ToPageWithSelectAsync(query);
    }
}
