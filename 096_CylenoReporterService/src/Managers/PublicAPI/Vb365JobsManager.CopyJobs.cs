/*
 * Lists the Vb365 copy jobs that are not deleted, as one page of flat records for the public API.
 * A single EF Core query filters out deleted copy jobs and those whose server license behaviour is
 * not in VbmLicenseBehaviourHelper.LicenseSet. It then projects fields from the job, organization,
 * repository, proxy and latest sessions into Vb365CopyJob. ToPageWithSelectAsync applies the
 * caller's sort-and-find query and pages the result. Each call opens and disposes its own
 * ReporterDbContext, so calls share no state.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Utils.LicenseFeatures;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Loggers.Attributes;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

[LoggerName("PublicAPI.Vb365JobsManager")]
public partial class Vb365JobsManager : IVb365JobsManager
{
    /// <summary>
    /// The query, null or not, is handed unchanged to ToPageWithSelectAsync, which decides sorting,
    /// filtering and paging.
    /// </summary>
    public async Task<IPage<Shared.Infos.PublicAPI.Vb365Jobs.Vb365CopyJob, object>> GetVb365CopyJobsAsync(SortAndFindQuery query = null)
    {
        // The context lives only for this call and is disposed asynchronously after the awaited
        // page has been read.
        await using var context = new ReporterDbContext();

        // A null LastStatus or ScheduleType maps to Unknown, and any other value is cast straight
        // to the API enum, so the numeric values must match. IsEnabled is true only when the
        // stored flag is true, so a null flag reads as disabled. LastRun comes from the newest
        // session by CreationTime. Duration, transferred bytes and processed items come from the
        // session with the latest EndTime. The duration is null when the status is null or 2.
        var result = await context.VbmCopyJob
            .AsNoTracking()
            .Include(copyJob => copyJob.VbmJob).ThenInclude(job => job.VbmOrganization)
            .Include(copyJob => copyJob.VbmJob).ThenInclude(job => job.VbmJobSessions)
            .Include(copyJob => copyJob.VbmJob).ThenInclude(job => job.VbmServer)
            .Include(copyJob => copyJob.VbmRepository).ThenInclude(repository => repository.Entity)
            .Include(copyJob => copyJob.VbmRepository).ThenInclude(repository => repository.VbmProxy).ThenInclude(proxy => proxy.Entity)
            .Where(copyJob => copyJob.DeleteTime == null)
            .Where(copyJob => VbmLicenseBehaviourHelper.LicenseSet.Contains(copyJob.VbmJob.VbmServer.LicenseBehaviour))
            .Select(copyJob => new Shared.Infos.PublicAPI.Vb365Jobs.Vb365CopyJob()
            {
                CopyJobUid = copyJob.Uid,
                Name = copyJob.Name,
                Vb365ServerId = copyJob.VbmServerId,
                Status = copyJob.LastStatus == null
                    ? Shared.Infos.PublicAPI.Vb365Jobs.Vb365JobStatus.Unknown
                    : (Shared.Infos.PublicAPI.Vb365Jobs.Vb365JobStatus)copyJob.LastStatus,
                ScheduleType = copyJob.ScheduleType == null ?
                    Shared.Infos.PublicAPI.Vb365Jobs.Vb365CopyJobScheduleType.Unknown : (Shared.Infos.PublicAPI.Vb365Jobs.Vb365CopyJobScheduleType)copyJob.ScheduleType,
                IsEnabled = copyJob.IsEnabled == true,
                OrganizationUid = copyJob.VbmJob.OrganizationId,
                OrganizationName = copyJob.VbmJob.VbmOrganization.Name,
                RepositoryUid = copyJob.RepositoryUid,
                RepositoryName = copyJob.VbmRepository.Entity.Name,
                ProxyId = copyJob.VbmRepository.ProxyId,
                ProxyName = copyJob.VbmRepository.VbmProxy.Entity.Name,
                LastRun = copyJob.VbmJobSessions.OrderByDescending(session => session.CreationTime).FirstOrDefault().CreationTime,
                LastRunDurationSec = (copyJob.LastStatus == null || copyJob.LastStatus == 2)
                    ? null
                    : SessionDurationSeconds(
                    copyJob.VbmJobSessions.OrderByDescending(session => session.EndTime).Select(session => session.CreationTime).FirstOrDefault(),
                    copyJob.VbmJobSessions.OrderByDescending(session => session.EndTime).Select(session => session.EndTime).FirstOrDefault()),
                LastTransferredDataBytes = copyJob.VbmJobSessions
                    .OrderByDescending(session => session.EndTime)
                    .FirstOrDefault()
                    .TransferredDataBytes,
                ProcessedItems = copyJob.VbmJobSessions
                    .OrderByDescending(session => session.EndTime)
                    .FirstOrDefault()
                    .ProcessedObjects,
            })
            .ToPageWithSelectAsync(query);

        // The page holds only projected API records, and AsNoTracking keeps the context from
        // tracking any entities.
        return result;
    }

}
