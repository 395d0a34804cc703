/*
 * Builds one page of backup job summaries from jobs not marked deleted whose server's license
 * behaviour is in the helper's license set. Each job is projected with its organization,
 * repository, proxy, status, details and figures taken from its job sessions. A first query
 * gathers the matching job Uids so their detail strings can be fetched in one call. A second query
 * with the same filters then does the projection, and the caller's query is applied to it by the
 * sort-and-find paging extension.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Permissions;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Vb365JobEntity = Cyleno.Reporter.Entities.Monitor.Vbm365.VbmJob;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class Vb365JobsManager : IVb365JobsManager
{
    /// <summary>
    /// A null query is passed unchanged to the paging extension, which decides how to handle it.
    /// </summary>
    public async Task<IPage<Vb365BackupJob2, object>> GetVb365BackupJobsAsync2(
        SortAndFindQuery query = null)
    {
        // The context lives only for this method, so every query, including the paged one, must be
        // awaited before the method returns.
        await using var context = new ReporterDbContext();
        
        // Uses the same two filters as the base query below, so the detail lookup covers the same
        // set of jobs that can appear in the page.
        var vbmUids = await context.VbmJob.AsNoTracking()
            .Include(job => job.VbmServer)
            .Where(job => job.DeleteTime == null)
            .Where(job => VbmLicenseBehaviourHelper.LicenseSet.Contains(job.VbmServer.LicenseBehaviour))
            .Select(job => job.Uid).ToArrayAsync();
        // The result is keyed by job Uid; a job with no entry gets an empty details array in the
        // projection.
        var jobDetails = await GetVbmJobDetailsAsync(context, vbmUids);

        // The repository navigation is included twice so that both the repository's entity and its
        // proxy's entity are loaded.
        var baseQuery = context.VbmJob.AsNoTracking()
            .Include(job => job.VbmCopyJob)
            .Include(job => job.VbmOrganization)
            .Include(job => job.VbmRepository)
            .ThenInclude(repository => repository.Entity)
            .Include(job => job.VbmRepository)
            .ThenInclude(repository => repository.VbmProxy)
            .ThenInclude(proxy => proxy.Entity)
            .Include(job => job.VbmJobSessions)
            .Include(job => job.VbmServer)
            .Where(job => job.DeleteTime == null)
            .Where(job => VbmLicenseBehaviourHelper.LicenseSet.Contains(job.VbmServer.LicenseBehaviour));

        // A null LastStatus or BackupType maps to Unknown. LastRun comes from the session with the
        // newest CreationTime, but duration, transferred bytes and processed items come from the
        // session with the newest EndTime. Duration is null when LastStatus is null or 2.
        var queryWithSelect = baseQuery.Select(backupJob => new Vb365BackupJob2
        {
            BackupJobUid = backupJob.Uid,
            Name = backupJob.Name,
            Vb365ServerId = backupJob.VbmServerId,
            Status = backupJob.LastStatus != null ? (Vb365JobStatus2)backupJob.LastStatus : Vb365JobStatus2.Unknown,
            Details = jobDetails.ContainsKey(backupJob.Uid) ? jobDetails[backupJob.Uid] : Array.Empty<string>(),
            Description = backupJob.Description,
            BackupType = backupJob.BackupType != null ? (Vb365BackupType2)backupJob.BackupType : Vb365BackupType2.Unknown,
            IsEnabled = backupJob.IsEnabled == true,
            OrganizationUid = backupJob.OrganizationId,
            OrganizationName = backupJob.VbmOrganization.Name,
            RepositoryUid = backupJob.RepositoryId,
            RepositoryName = backupJob.VbmRepository.Entity.Name,
            ProxyUid = backupJob.VbmRepository.ProxyId,
            ProxyName = backupJob.VbmRepository.VbmProxy.Entity.Name,
            LastRun = backupJob.VbmJobSessions.OrderByDescending(session => session.CreationTime).FirstOrDefault()
                .CreationTime,
            LastRunDurationSec = backupJob.LastStatus == null || backupJob.LastStatus == 2
                ? null
                : SessionDurationSeconds(
                    backupJob.VbmJobSessions.OrderByDescending(session => session.EndTime).Select(session => session.CreationTime).FirstOrDefault(),
                    backupJob.VbmJobSessions.OrderByDescending(session => session.EndTime).Select(session => session.EndTime).FirstOrDefault()),
            LastTransferredDataBytes = backupJob.VbmJobSessions
                .OrderByDescending(session => session.EndTime).FirstOrDefault()
                .TransferredDataBytes,
            ProcessedItems = backupJob.VbmJobSessions
                .OrderByDescending(session => session.EndTime).FirstOrDefault()
                .ProcessedObjects
        });
        
        // The extension applies the query's sorting, filtering and paging to the projected rows,
        // and the result is awaited here while the context is still open.
        return await queryWithSelect.ToPageWithSelectAsync(query);
    }
}
