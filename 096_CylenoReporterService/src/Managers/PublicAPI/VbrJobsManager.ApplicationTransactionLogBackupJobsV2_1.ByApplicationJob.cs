/*
 * Returns one page of the transaction log backup jobs that belong to a given application backup
 * job. The method checks the parent job on the same database context, then builds a single query:
 * it filters the jobs, projects each one into an info object using its most recent session, and
 * pages the result with the caller's query.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Base.Extensions;
using Cyleno.Reporter.Base.Models;
using Cyleno.Reporter.CachingService.Client.Infrastructure.Abstractions;
using Cyleno.Reporter.Common;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Extensions;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.SortAndFind.Infrastructure.Abstractions;
using Cyleno.Reporter.Service.Localization.Resources;
using Cyleno.Reporter.Service.Managers.PublicAPI.JobManagement;
using Cyleno.Reporter.Service.Managers.PublicAPI.Resources;
using Cyleno.Reporter.Shared.Common.Exceptions.PublicAPI;
using Cyleno.Reporter.Shared.Common.Exceptions.PublicAPI.NotFound;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
    /// <summary>
    /// A job is listed only if it is not deleted (DeleteTime is default), has the application log
    /// backup type, has its schedule enabled, and its child-job link names applicationJobUid as
    /// parent.
    /// </summary>
    public async Task<IPage<ApplicationTransactionLogBackupJobInfo, object>> GetApplicationTransactionLogBackupJobs(
        Guid applicationJobUid, PageQuery query)
    {
        // The context is disposed when the method returns, which happens only after the awaited
        // paging finishes, so the query runs while the context is still open.
        await using var dbContext = new ReporterDbContext();
        // The parent check is awaited before the query is built, so it runs before any log backup
        // job rows are read.
        await CheckApplicationBackupJobExistOrThrow(dbContext, applicationJobUid);

        // Status comes from the latest session by StartTime. If that session's State is in
        // {2,3,4,5,7,8}, the status is 5. Otherwise, if its Result is in {2,3,4}, the status is
        // that Result. Otherwise it is job.Status. For example, State 3 gives 5, and State 1 with
        // Result 4 gives 4. With no sessions, both checks see null and job.Status is used.
        // LastTransferredDataBytes is the sum of Transferred over the latest session's tasks.
        return await dbContext.BpJob
            .AsNoTracking() // with default tracking, each returned object will be passed to UnTrack function - it's some overhead that is not needed here.
            .Include(job => job.BpChildJobRef).Include(job => job.BpJobSessions).ThenInclude(session => session.BpSessionTasks)
            .Where(job => job.DeleteTime == default
                          && job.Type == ApplicationLogBackupJobType
                          && job.ScheduleEnabled == true
                          && job.BpChildJobRef!.ParentJobId == applicationJobUid)
            .Select(job => new ApplicationTransactionLogBackupJobInfo
            {
                ApplicationTransactionLogBackupJobUid = job.Uid,
                ParentApplicationJobUid = job.BpChildJobRef!.ParentJobId,
                BackupServerId = job.BpServerId,
                Status = (BackupJobStatus)(new int?[] { 2, 3, 4, 5, 7, 8 }.Contains(
                    job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault() != null
                        ? job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault()!.State
                        : null)
                    ? 5
                    : new int?[] { 2, 3, 4 }.Contains(
                        job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault() != null
                            ? job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault()!.Result
                            : null)
                        ? (job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault() != null
                            ? job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault()!.Result
                            : null)
                        : job.Status),
                Name = job.Name,
                Description = job.Description,
                Platform = CalculateApplicationJobPlatform(job.Platform, job.PlatformId),
                LastRun = job.BpJobSessions.OrderByDescending(s => s.StartTime).FirstOrDefault()!.StartTime,
                LastTransferredDataBytes = job.BpJobSessions
                    .Select(s =>
                        new { s.StartTime, TransferedData = s.BpSessionTasks.Sum(t => t.Transferred) })
                    .OrderByDescending(s => s.StartTime).FirstOrDefault()!
                    .TransferedData
            }).ToPageWithSelectAsync(query);
    }
}
