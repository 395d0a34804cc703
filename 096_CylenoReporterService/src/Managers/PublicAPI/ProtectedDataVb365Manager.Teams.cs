/*
 * Reads Teams protection data from the reporter database without change tracking and projects it
 * into info objects for a public API. Every query keeps only rows whose server LicenseBehaviour is
 * in VbmLicenseBehaviourHelper.LicenseSet. The two list methods hand the shaped query to
 * ToPageWithSelectAsync with the optional SortAndFindQuery. The single-team lookup runs the
 * organization and team checks before it queries. Each method opens its own ReporterDbContext and
 * disposes it on return, so nothing is shared between calls.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class ProtectedDataVb365Manager : IProtectedDataVb365Manager
{
    /// <summary>
    /// Returns a page of protected teams. The projection is built inside the query, so filtering,
    /// the latest-date subquery and paging are all translated together rather than run over loaded
    /// entities.
    /// </summary>
    public async Task<IPage<Vb365ProtectedTeamInfo, object>>
        GetAllVb365ProtectedTeamsAsync(SortAndFindQuery? query = null)
    {
        // The context lives only for this call and is disposed asynchronously after the page is
        // built. AsNoTracking fits because results are read-only projections.
        await using var context = new ReporterDbContext();

        // A team is listed once it has at least one link with a null DeleteTime. Its
        // LastProtectedDate is the latest BackupTime over its undeleted links whose restore point
        // is also undeleted, and is the type's default when none is found.
        return await context.VbmTeam
            .AsNoTracking()
            .Include(rp => rp.VbmServer)
            .ThenInclude(s => s.VbmServerAsEntity)
            .Include(t => t.VbmOrganization)
            .Include(t => t.VbmTeamRestorePoints)
            .ThenInclude(rp => rp.VbmRestorePoint)
            .Where(t => t.VbmTeamRestorePoints.Any(rp => rp.DeleteTime == null))
            .Where(t => VbmLicenseBehaviourHelper.LicenseSet.Contains(t.VbmServer.LicenseBehaviour))
            .Select(team => new Vb365ProtectedTeamInfo
            {
                TeamUid = team.ObjectId,
                TeamName = team.DisplayName,
                Description = team.Description,
                Email = team.Mail,
                OrganizationUid = team.OrganizationId,
                OrganizationName = team.VbmOrganization.Name,
                Vb365ServerId = team.VbmServerId,
                Vb365ServerName = team.VbmServer.VbmServerAsEntity.Name,
                LastProtectedDate = team.VbmTeamRestorePoints
                    .Where(rp => rp.DeleteTime == null && rp.VbmRestorePoint != null &&
                                 rp.VbmRestorePoint.DeleteTime == null)
                    .Select(rp => rp.VbmRestorePoint.BackupTime)
                    .OrderByDescending(date => date)
                    .FirstOrDefault()
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Returns a page with one row per team restore point link. A link is kept only if the link and
    /// its restore point both have a null DeleteTime, and its team and restore point exist. The
    /// license filter checks the link's own VbmServer, while the server id and name in each row
    /// come from the team's server.
    /// </summary>
    public async Task<IPage<Vb365ProtectedTeamRestorePointInfo, object>>
        GetAllVb365ProtectedTeamRestorePointsAsync(SortAndFindQuery? query = null)
    {
        // Same per-call context pattern as the team list, disposed once the page is materialized.
        await using var context = new ReporterDbContext();

        // Because the query ends in a Select into a non-entity type, EF Core ignores the Include
        // chains, and the navigations read in the projection become joins. JobName falls back to
        // the copy job when VbmJob is null. JobType follows the same order: BackupJob, else
        // BackupCopyJob, else Unknown. For example, a restore point with no VbmJob but a
        // VbmCopyJob gets the copy job's name and BackupCopyJob.
        return await context.VbmRestorePointTeam
            .AsNoTracking()
            .Include(rp => rp.VbmTeam)
            .ThenInclude(t => t.VbmOrganization)
            .Include(rp => rp.VbmTeam)
            .ThenInclude(t => t.VbmServer)
            .ThenInclude(s => s.VbmServerAsEntity)
            .Include(rp => rp.VbmRestorePoint)
            .ThenInclude(rp => rp.VbmRepository)
            .ThenInclude(repo => repo.Entity)
            .Include(rp => rp.VbmRestorePoint)
            .ThenInclude(rp => rp.VbmJob)
            .Include(rp => rp.VbmRestorePoint)
            .ThenInclude(rp => rp.VbmCopyJob)
            .Include(rp => rp.VbmServer)
            .Where(rp =>
                rp.DeleteTime == null && 
                rp.VbmTeam != null && 
                rp.VbmRestorePoint != null && 
                rp.VbmRestorePoint.DeleteTime == null
            )
            .Where(rp =>
                VbmLicenseBehaviourHelper.LicenseSet.Contains(rp.VbmServer.LicenseBehaviour)
            )
            .Select(rp => new Vb365ProtectedTeamRestorePointInfo
            {
                Uid = rp.RestorePointUid,
                TeamUid = rp.VbmTeam.ObjectId,
                TeamName = rp.VbmTeam.DisplayName,
                OrganizationUid = rp.VbmTeam.OrganizationId,
                OrganizationName = rp.VbmTeam.VbmOrganization.Name,
                Vb365ServerId = rp.VbmTeam.VbmServerId,
                Vb365ServerName = rp.VbmTeam.VbmServer.VbmServerAsEntity.Name,
                RepositoryUid = rp.VbmRestorePoint.RepositoryUid,
                RepositoryName = rp.VbmRestorePoint.VbmRepository.Entity.Name,
                JobUid = rp.VbmRestorePoint.JobUid,
                JobName = rp.VbmRestorePoint.VbmJob != null ? rp.VbmRestorePoint.VbmJob.Name : rp.VbmRestorePoint.VbmCopyJob.Name,
                JobType = rp.VbmRestorePoint.VbmJob != null
                    ? Vb365JobType.BackupJob
                    : (rp.VbmRestorePoint.VbmCopyJob != null
                        ? Vb365JobType.BackupCopyJob
                        : Vb365JobType.Unknown),
                ProtectionDate = rp.VbmRestorePoint.BackupTime
            })
            .ToPageWithSelectAsync(query);
    }
    
    /// <summary>
    /// Looks up one team within one organization, using the same listing and LastProtectedDate
    /// rules as the team list. If the team exists but fails a filter, FirstOrDefaultAsync yields
    /// null. Examples are a team with every link deleted, one under another organization, or one
    /// whose server license is outside the set.
    /// </summary>
    public async Task<Vb365ProtectedTeamInfo> GetVb365ProtectedTeamByOrganizationAsync(Guid organizationUid, Guid teamUid)
    {
        await using var context = new ReporterDbContext();

        // The organization is checked first, so when both ids are unknown, the organization check
        // is the one that decides the outcome.
        await CheckOrganizationOrThrow(context, organizationUid);
        // Uses the same context as the organization check. It runs before the main query.
        await CheckTeamOrThrow(context, teamUid);

        // Both ids must match the same row, so a valid team paired with a valid but different
        // organization passes both checks and still yields null here.
        return await context.VbmTeam
            .AsNoTracking()
            .Include(t => t.VbmServer)
            .ThenInclude(s => s.VbmServerAsEntity)
            .Include(t => t.VbmOrganization)
            .Include(t => t.VbmTeamRestorePoints)
            .ThenInclude(rp => rp.VbmRestorePoint)
            .Where(t => t.OrganizationId == organizationUid && t.ObjectId == teamUid &&
                        t.VbmTeamRestorePoints.Any(rp => rp.DeleteTime == null))
            .Where(team => VbmLicenseBehaviourHelper.LicenseSet.Contains(team.VbmServer.LicenseBehaviour))
            .Select(t => new Vb365ProtectedTeamInfo
            {
                TeamUid = t.ObjectId,
                TeamName = t.DisplayName,
                Description = t.Description,
                Email = t.Mail,
                OrganizationUid = t.OrganizationId,
                OrganizationName = t.VbmOrganization.Name,
                Vb365ServerId = t.VbmServerId,
                Vb365ServerName = t.VbmServer.VbmServerAsEntity.Name,
                LastProtectedDate = t.VbmTeamRestorePoints
                    .Where(rp => rp.DeleteTime == null && rp.VbmRestorePoint != null &&
                                 rp.VbmRestorePoint.DeleteTime == null)
                    .Select(rp => rp.VbmRestorePoint.BackupTime)
                    .OrderByDescending(date => date)
                    .FirstOrDefault()
            })
            .FirstOrDefaultAsync();
    }
}
