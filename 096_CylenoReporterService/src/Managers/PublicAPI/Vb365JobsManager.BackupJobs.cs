/*
 * Returns a page of VB365 backup jobs read from the reporter database. The query keeps only jobs
 * that are not deleted and whose server's license behaviour is in
 * VbmLicenseBehaviourHelper.LicenseSet. It maps each job, with its organization, repository, proxy
 * and sessions, to a Vb365BackupJob, and the optional SortAndFindQuery then shapes and pages the
 * result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Abstractions.Utilities.Order;
using Cyleno.Reporter.SortAndFind.Abstractions.Utilities.Query;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class Vb365JobsManager : IVb365JobsManager
{
    public async Task<IPage<Vb365BackupJob, object>> GetVb365BackupJobsAsync(SortAndFindQuery query = null)
    {
        // The context is created for each call and disposed when the method returns, so the query
        // must finish running before then, which the awaited paging call ensures.
        await using var context = new ReporterDbContext();

        // Building this query does not run it; it runs only when paged at the end, and
        // AsNoTracking leaves the loaded entities untracked.
        var bys = from job in context.VbmJob.AsNoTracking()
                  .Include(job => job.VbmCopyJob)
                  .Include(job => job.VbmOrganization)
                  .Include(job => job.VbmRepository!.Entity)
                  .Include(job => job.VbmRepository!.VbmProxy!.Entity)
                  .Include(job => job.VbmJobSessions)
                  .Include(job => job.VbmServer)
                  where
                     job.DeleteTime == null &&
                     VbmLicenseBehaviourHelper.LicenseSet.Contains(job.VbmServer.LicenseBehaviour)
                  select new Vb365BackupJob
                  {
                      // A null LastStatus or BackupType becomes Unknown, and a null IsEnabled
                      // becomes false. LastRun takes the newest session by CreationTime, while
                      // duration, transferred bytes and processed items take the session with the
                      // latest EndTime, so the values can come from different sessions. Duration
                      // stays null when LastStatus is null or 2.
                      BackupJobUid = job.Uid,
                      Name = job.Name,
                      Vb365ServerId = job.VbmServerId,
                      Status = job.LastStatus != null
                          ? (Vb365JobStatus)job.LastStatus
                          : Vb365JobStatus.Unknown,
                      Description = job.Description,
                      BackupType = job.BackupType != null
                          ? (Vb365BackupType)job.BackupType
                          : Vb365BackupType.Unknown,
                      IsEnabled = job.IsEnabled == true,
                      OrganizationUid = job.OrganizationId,
                      OrganizationName = job.VbmOrganization.Name,
                      RepositoryUid = job.RepositoryId,
                      RepositoryName = job.VbmRepository.Entity.Name,
                      ProxyUid = job.VbmRepository.ProxyId,
                      ProxyName = job.VbmRepository.VbmProxy.Entity.Name,
                      LastRun = job.VbmJobSessions.OrderByDescending(session => session.CreationTime)
                                   .FirstOrDefault()
                                  .CreationTime,
                      LastRunDurationSec = job.LastStatus == null ||
                                           job.LastStatus == 2
                          ? default(int?)
                          : SessionDurationSeconds(
                    job.VbmJobSessions.OrderByDescending(session => session.EndTime).Select(session => session.CreationTime).FirstOrDefault(),
                    job.VbmJobSessions.OrderByDescending(session => session.EndTime).Select(session => session.EndTime).FirstOrDefault()),
                      LastTransferredDataBytes = job.VbmJobSessions.OrderByDescending(session => session.EndTime)
                                                    .FirstOrDefault().TransferredDataBytes,
                      ProcessedItems = job.VbmJobSessions.OrderByDescending(session => session.EndTime)
                                          .FirstOrDefault().ProcessedObjects
                  };
        // The caller's query is applied to the projected job rows, so its sorting and filtering
        // use Vb365BackupJob fields.
        return await bys.ToPageWithSelectAsync(query);
    }
}
