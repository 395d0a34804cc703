/*
 * Builds a page of copy job rows for the public API. It first collects the Uids of copy jobs that
 * are not deleted and whose server's license behaviour is in VbmLicenseBehaviourHelper.LicenseSet.
 * It then loads the Error and Warning titles of each one's latest session. A second query with the
 * same filters projects each copy job, its organization, repository, proxy and session figures
 * into Vb365CopyJob2 and hands the result to ToPageWithSelectAsync. Both queries and the details
 * lookup share one context.
 */
using Cyleno.Reporter.Entities;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.SortAndFind.Infos;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.Entities.SortAndFind;
using Cyleno.Reporter.Service.PublicAPI.Models.Vb365Jobs;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.SelectQueries;
using Cyleno.Reporter.SortAndFind.Extensions.DataModels;
using Vb365JobDetailType = MelneRio.Enums.VbmJobSessionLogItemType;
using SortDirection = Cyleno.Reporter.SortAndFind.Abstractions.Enums.Direction;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

#region Сopy Job

public partial class Vb365JobsManager : IVb365JobsManager
{
    #region Copy Jobs
    /// <summary>
    /// query may be null and is passed unchanged to ToPageWithSelectAsync along with the
    /// unmaterialized projection.
    /// </summary>
    public async Task<IPage<Vb365CopyJob2, object>> GetVb365CopyJobsAsync2(SortAndFindQuery query = null)
    {
        // A new context per call means no tracked entities carry over between calls; it is
        // disposed only after the paged result has been awaited.
        await using var _reporterDbContext = new ReporterDbContext();

        // Only Uids are fetched here, with the same two filters as the main query, so the details
        // lookup covers the same set of copy jobs.
        var copyJobIds = await _reporterDbContext.VbmCopyJob
            .AsNoTracking()
            .Include(copyjob => copyjob.VbmJob)
                .ThenInclude(job => job.VbmServer) 
            .Where(copyJob => copyJob.DeleteTime == null)
            .Where(copyJob => VbmLicenseBehaviourHelper.LicenseSet.Contains(copyJob.VbmJob.VbmServer.LicenseBehaviour))
            .Select(job => job.Uid)
            .ToArrayAsync();

        // The projection below reads this in-memory dictionary; a copy job with no Error or
        // Warning items gets an empty array instead.
        var jobDetails = await GetVbmJobDetailsAsync(_reporterDbContext, copyJobIds);

        // Null LastStatus and ScheduleType become -1 cast to their enums, and a null IsEnabled
        // becomes false. LastRun comes from the session with the newest CreationTime, while
        // transferred bytes, processed items and duration come from the session with the latest
        // EndTime, so they can describe different sessions. Duration is null while the last status
        // is null or Running.
        return await _reporterDbContext.VbmCopyJob
            .AsNoTracking()
            .Include(copyjob => copyjob.VbmJob)
                .ThenInclude(job => job.VbmOrganization)
            .Include(copyjob => copyjob.VbmJob)
                .ThenInclude(job => job.VbmJobSessions)
            .Include(copyjob => copyjob.VbmJob)
                .ThenInclude(job => job.VbmServer)
            .Include(copyjob => copyjob.VbmRepository)
                .ThenInclude(repository => repository.Entity)
            .Include(copyjob => copyjob.VbmRepository)
                .ThenInclude(repository => repository.VbmProxy)
                    .ThenInclude(proxy => proxy.Entity)
            .Where(copyJob => copyJob.DeleteTime == null)
            .Where(copyJob => VbmLicenseBehaviourHelper.LicenseSet.Contains(copyJob.VbmJob.VbmServer.LicenseBehaviour))
            .Select(copyJob => new Vb365CopyJob2
            {
                CopyJobUid = copyJob.Uid,
                Name = copyJob.Name,
                Vb365ServerId = copyJob.VbmServerId,
                Status = copyJob.LastStatus != null ? (Vb365JobStatus2)copyJob.LastStatus : (Vb365JobStatus2)(-1),
                Details = jobDetails.ContainsKey(copyJob.Uid) ? jobDetails[copyJob.Uid] : Array.Empty<string>(),
                ScheduleType = copyJob.ScheduleType != null ? (Vb365CopyJobScheduleType2)copyJob.ScheduleType : (Vb365CopyJobScheduleType2)(-1),
                IsEnabled = copyJob.IsEnabled == true,

                OrganizationUid = copyJob.VbmJob.OrganizationId,
                OrganizationName = copyJob.VbmJob.VbmOrganization.Name,

                RepositoryUid = copyJob.RepositoryUid,
                RepositoryName = copyJob.VbmRepository.Entity.Name,

                ProxyId = copyJob.VbmRepository.ProxyId,
                ProxyName = copyJob.VbmRepository.VbmProxy.Entity.Name,

                LastRun = copyJob.VbmJobSessions.OrderByDescending(session => session.CreationTime)
                    .FirstOrDefault()
                    .CreationTime,
                LastRunDurationSec = copyJob.LastStatus == null || copyJob.LastStatus == (int)Vb365JobStatus.Running
                        ? null
                        : SessionDurationSeconds(
                    copyJob.VbmJobSessions.OrderByDescending(session => session.EndTime).Select(session => session.CreationTime).FirstOrDefault(),
                    copyJob.VbmJobSessions.OrderByDescending(session => session.EndTime).Select(session => session.EndTime).FirstOrDefault()),
                LastTransferredDataBytes = copyJob.VbmJobSessions.OrderByDescending(session => session.EndTime)
                    .FirstOrDefault()
                    .TransferredDataBytes,
                ProcessedItems = copyJob.VbmJobSessions.OrderByDescending(session => session.EndTime)
                    .FirstOrDefault()
                    .ProcessedObjects
            })
            .ToPageWithSelectAsync(query);
    }
    #endregion

    #region Vb365 Job Details
    /// <summary>
    /// Maps each job Uid to the titles of the Error and Warning log items of its latest session (the monitor
    /// keeps a job's details as its sessions' log items). Other item types are dropped, and a job with no
    /// matching items has no key.
    /// </summary>
    private static async Task<Dictionary<Guid, IEnumerable<string>>> GetVbmJobDetailsAsync(
        ReporterDbContext _reporterDbContext, 
        Guid[] copyJobIds)
    {
        // The correlated subquery keeps only items whose SessionId matches the job's session with
        // the newest CreationTime. For example, if a job has session A created at 10:00 and
        // session B created at 11:00, only B's items remain. Items from sessions with a null JobId
        // are dropped first.
        var details = await _reporterDbContext.VbmJobSessionLogItem
            .AsNoTracking()
            .Where(detail => detail.VbmJobSession.JobId != null && copyJobIds.Contains(detail.VbmJobSession.JobId.Value))
            .Where(detail => detail.SessionId == _reporterDbContext.VbmJobSession
                .Where(session => session.JobId == detail.VbmJobSession.JobId)
                .OrderByDescending(session => session.CreationTime)
                .Select(session => (Guid?)session.Uid)
                .FirstOrDefault())
            .Where(detail => detail.Type == (int)Vb365JobDetailType.Error || detail.Type == (int)Vb365JobDetailType.Warning)
            .Select(detail => new { JobUid = detail.VbmJobSession.JobId.Value, detail.Title })
            .ToListAsync();
        // Grouping runs in memory after ToListAsync, and each group's titles go into an array, so
        // repeated titles within a session are kept.
        return details
            .GroupBy(detail => detail.JobUid)
            .ToDictionary(g => g.Key, g => g.Select(detail => detail.Title).ToArray().AsEnumerable());
    }
    #endregion
}
#endregion
