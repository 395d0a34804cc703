/*
 * Builds a paged list of file-copy jobs in two passes. The first pass collects the UIDs of
 * undeleted jobs of the copy-file type on backup servers whose LicenseBehaviour is nonzero. The
 * second pass looks up their statuses and projects each job with timing and transfer figures taken
 * from its sessions.
 */
using Cyleno.Reporter.SortAndFind.Abstractions;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
    public async Task<IPage<FileCopyJobInfo, object>> GetFileCopyJobsAsync(SortAndFindQuery query = null)
    {
        // The context is disposed when the method returns, so paging at the end must finish
        // executing before then.
        await using var db = new ReporterDbContext();
        var jobs = await db.BpJob
            .AsNoTracking()
            .Include(job => job.BpBackupServer)
            .Where(job => job.BpBackupServer.LicenseBehaviour != 0)
            .Where(job => job.DeleteTime == null && job.Type.HasValue && job.Type == CopyFileJobType)
            .Select(job => job.Uid)
            .ToArrayAsync();
        
        // Statuses come back as a dictionary keyed by job UID; a job missing from it is reported
        // as Unknown.
        var jobStatuses = await GetJobStatusesAsync(db, jobs);
        // This query is deferred until paging runs. A Running job gets no last duration.
        // LastTransferredDataBytes sums Transferred over the tasks of the newest session, so tasks
        // moving 100 and 250 bytes give 350.
        var dbQuery = db.BpJob
            .AsNoTracking()
            .Include(job => job.BpBackupServer)
            .Include(job => job.BpJobSessions)
            .ThenInclude(session => session.BpSessionTasks)
            .Where(job => jobs.Contains(job.Uid))
            .Select(job => new FileCopyJobInfo
            {
                FileCopyJobUid = job.Uid,
                BackupServerId = job.BpServerId,
                Status = jobStatuses.ContainsKey(job.Uid) ? jobStatuses[job.Uid] : BackupJobStatus.Unknown,
                Name = job.Name,
                Description = job.Description,
                LastRun = job.BpJobSessions.OrderBy(s => s.StartTime).LastOrDefault().StartTime,
                LastRunDurationSec = jobStatuses.ContainsKey(job.Uid) && jobStatuses[job.Uid] == BackupJobStatus.Running ? null : job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault().Duration,
                AvgDurationSec = (int?)job.BpJobSessions.Average(d => d.Duration),
                LastTransferredDataBytes = job.BpJobSessions.Select(s => new
                {
                    StartTime = s.StartTime,
                    TransferedData = s.BpSessionTasks.Sum(t => t.Transferred)
                }).OrderByDescending(s => s.StartTime).First().TransferedData,
            });

        // Sorting, filtering and paging from the query are applied to this projection.
        return await dbQuery.ToPageWithSelectAsync(query);
    }
}
