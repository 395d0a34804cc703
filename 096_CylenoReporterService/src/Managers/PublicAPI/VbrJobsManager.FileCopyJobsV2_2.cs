/*
 * Lists file-copy jobs with a status and a run summary, as one page of results. It first gathers
 * the Uids of matching jobs, then loads the status and details for exactly those Uids through the
 * partial class's helpers. Finally it builds a deferred projection over the same jobs and hands it
 * to the paging extension, which runs it.
 */
using Cyleno.Reporter.Entities.Utilities;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Service.Extensions;
using Cyleno.Reporter.Model;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Filter;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Abstractions.Sort;
using Cyleno.Reporter.SortAndFind.Abstractions.Sort.Methods;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
    /// <inheritdoc cref="IVbrJobsManager.GetFileCopyJobs" />
    public async Task<IPage<FileCopyJobInfo2, object>> GetFileCopyJobsAsync2(SortAndFindQuery query = null)
    {
        // The context stays open until the awaited paging call has run the deferred projection
        // below.
        await using var context = new ReporterDbContext();
        
        // Keeps only jobs that are not deleted, have a type equal to CopyFileJobType, and whose
        // backup server's LicenseBehaviour is in AnyLicenseSet.
        var jobUids = await context.BpJob
            .AsNoTracking()
            .Include(job => job.BpBackupServer)
            .Where(job => VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(job.BpBackupServer.LicenseBehaviour))
            .Where(job => job.DeleteTime == null && job.Type.HasValue && job.Type == CopyFileJobType)
            .Select(job => job.Uid)
            .ToArrayAsync();
    
        // Both lookups are keyed by job Uid and read inside the projection. A job missing from
        // them gets BackupJobStatus.None or an empty details array.
        var jobStatuses = await GetJobStatusesAsync(context, jobUids);
        var jobDetails  = await GetJobDetailsAsync(context, jobUids);
        
        // Last duration is null while the status is Running. Bytes are summed over the newest
        // session's tasks, so tasks of 100 and 250 give 350.
        var fileCopyJobs = context.BpJob
            .AsNoTracking()
            .Include(job => job.BpBackupServer)
            .Include(job => job.BpJobSessions)
                .ThenInclude(session => session.BpSessionTasks)
            .Where(job => jobUids.Contains(job.Uid))
            .Select(job => new FileCopyJobInfo2
            {
                FileCopyJobUid = job.Uid,
                BackupServerId = job.BpServerId,
                Status = jobStatuses.ContainsKey(job.Uid) ? jobStatuses[job.Uid] : BackupJobStatus.None,
                Details = jobDetails.ContainsKey(job.Uid) ? jobDetails[job.Uid] : Array.Empty<string>(),
                Name = job.Name,
                Description = job.Description,
                LastRun = job.BpJobSessions.OrderBy(s => s.StartTime).LastOrDefault().StartTime,
                LastRunDurationSec = jobStatuses.ContainsKey(job.Uid) && jobStatuses[job.Uid] == BackupJobStatus.Running
                    ? null
                    : job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault().Duration,
                AvgDurationSec = (int?)job.BpJobSessions.Average(d => d.Duration),
                LastTransferredDataBytes = job.BpJobSessions
                    .Select(s => new { s.StartTime, TransferedData = s.BpSessionTasks.Sum(t => t.Transferred) })
                    .OrderByDescending(s => s.StartTime)
                    .First().TransferedData
            });
    
        // Sorting, filtering and paging from query are applied when the projection runs.
        return await fileCopyJobs.ToPageWithSelectAsync(query);
    }
}
