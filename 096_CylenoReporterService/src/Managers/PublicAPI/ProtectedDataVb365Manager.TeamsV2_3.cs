/*
 * Reads Microsoft Teams backup data from the reporter database and turns it into public-API
 * records, either as pages or as a single team. Each method opens and disposes its own context and
 * reads without tracking. Each method keeps only restore-point links whose DeleteTime is null, and
 * only servers whose LicenseBehaviour is in VbmLicenseBehaviourHelper.LicenseSet. It then projects
 * the rows into info objects. The list methods pass the optional SortAndFindQuery to
 * ToPageWithSelectAsync, which runs on the projected info shape. The single-team lookup runs the
 * organization and team checks before it builds its query.
 */
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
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
    /// Returns one row per team, not per link. The outer filter checks only the link's DeleteTime.
    /// So a team whose only undeleted link points to a deleted restore point is still listed, and
    /// its LastProtectedDate takes the default value.
    /// </summary>
    public async Task<IPage<Vb365ProtectedTeamInfo2, object>> GetAllVbm365ProtectedTeamsAsync2(SortAndFindQuery? query = null)
    {
        // The paging call is awaited inside the using scope. This keeps the context alive until
        // the query has run; returning the task unawaited would dispose the context first.
        await using var context = new ReporterDbContext();

        // A team is listed when at least one of its restore-point links is undeleted.
        // LastProtectedDate is the newest BackupTime across its undeleted links whose restore point is
        // also undeleted, or the type's default when
        // the subquery yields nothing. For example, links at 1 May and 3 May give 3 May.
        return await context.VbmTeam
            .AsNoTracking()
            .Include(team => team.VbmOrganization)
            .Include(team => team.VbmServer)
            .ThenInclude(server => server.VbmServerAsEntity)
            .Include(team => team.VbmTeamRestorePoints)
            .ThenInclude(rp => rp.VbmRestorePoint)
            .Where(team => team.VbmTeamRestorePoints.Any(rp => rp.DeleteTime == null))
            .Where(team => VbmLicenseBehaviourHelper.LicenseSet.Contains(team.VbmServer.LicenseBehaviour))
            .Select(team => new Vb365ProtectedTeamInfo2
            {
                TeamUid = team.ObjectId,
                TeamName = team.DisplayName,
                Description = team.Description,
                Email = team.Mail,
                OrganizationUid = team.OrganizationId,
                OrganizationName = team.VbmOrganization.Name,
                Vb365ServerId = team.VbmServerId,
                Vb365ServerName = team.VbmServer.VbmServerAsEntity.Name,
                LastProtectedDate = team.VbmTeamRestorePoints.Where(trp => trp.DeleteTime == null
                                                                           && trp.VbmRestorePoint != null && trp.VbmRestorePoint.DeleteTime == null)
                    .Select(rp => rp.VbmRestorePoint.BackupTime)
                    .OrderByDescending(date => date)
                    .FirstOrDefault()
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Returns one row per team restore-point link. JobName and JobType prefer the backup job and
    /// fall back to the copy job. For example, a restore point with VbmJob null and VbmCopyJob set
    /// gives BackupCopyJob and the copy job's name. If both are null, JobType is Unknown.
    /// </summary>
    public async Task<IPage<Vb365ProtectedTeamRestorePointInfo2, object>> GetAllVbm365ProtectedTeamRestorePointsAsync2(SortAndFindQuery? query = null)
    {
        await using var context = new ReporterDbContext();

        // A row needs an undeleted link, a linked team, and a linked restore point that is also
        // undeleted. The license filter reads the link's own VbmServer, but the displayed server
        // id and name come from the team's server.
        return await context.VbmRestorePointTeam
            .AsNoTracking()
            .Include(rp => rp.VbmTeam) 
            .ThenInclude(team => team.VbmOrganization)
            .Include(rp => rp.VbmTeam)
            .ThenInclude(team => team.VbmServer)
            .ThenInclude(server => server.VbmServerAsEntity)
            .Include(rp => rp.VbmRestorePoint)
            .ThenInclude(rp => rp.VbmRepository)
            .ThenInclude(repo => repo.Entity)
            .Include(rp => rp.VbmRestorePoint)
            .ThenInclude(rp => rp.VbmJob)
            .Include(rp => rp.VbmRestorePoint)
            .ThenInclude(rp => rp.VbmCopyJob)
            .Include(rp => rp.VbmServer)
            .Where(rp => rp.DeleteTime == null && rp.VbmTeam != null && rp.VbmRestorePoint != null && rp.VbmRestorePoint.DeleteTime == null)
            .Where(rp => VbmLicenseBehaviourHelper.LicenseSet.Contains(rp.VbmServer.LicenseBehaviour))
            .Select(rp => new Vb365ProtectedTeamRestorePointInfo2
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
                JobType = rp.VbmRestorePoint.VbmJob != null ? Vb365JobType2.BackupJob : rp.VbmRestorePoint.VbmCopyJob != null ? Vb365JobType2.BackupCopyJob : Vb365JobType2.Unknown,
                ProtectionDate = rp.VbmRestorePoint.BackupTime,
            }).ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Matches on both organization and team, so a team that belongs to another organization yields
    /// null rather than a mismatched record. It also returns null when the team has no undeleted
    /// link or its server's license behaviour is outside the set.
    /// </summary>
    public async Task<Vb365ProtectedTeamInfo2?> GetVbm365ProtectedTeamByOrganizationAsync2(Guid organizationUid, Guid teamUid)
    {
        await using var context = new ReporterDbContext();
        // The organization check runs before the team check, and both finish before the query is
        // built.
        await CheckOrThrowHelper.CheckOrganizationOrThrow(context, organizationUid);
        await CheckOrThrowHelper.CheckTeamOrThrow(context, teamUid);

        // LastProtectedDate is worked out the same way as in the team list: it takes the newest
        // BackupTime among undeleted links whose restore point is also undeleted.
        return await context.VbmTeam
            .AsNoTracking()
            .Include(t => t.VbmOrganization)
            .Include(t => t.VbmServer)
            .ThenInclude(s => s.VbmServerAsEntity)
            .Include(t => t.VbmTeamRestorePoints)
            .ThenInclude(rp => rp.VbmRestorePoint)
            .Where(t => t.OrganizationId == organizationUid && t.ObjectId == teamUid && t.VbmTeamRestorePoints.Any(rp => rp.DeleteTime == null))
            .Where(team => VbmLicenseBehaviourHelper.LicenseSet.Contains(team.VbmServer.LicenseBehaviour))
            .Select(t => new Vb365ProtectedTeamInfo2
            {
                TeamUid = t.ObjectId,
                TeamName = t.DisplayName,
                Description = t.Description,
                Email = t.Mail,
                OrganizationUid = t.OrganizationId,
                OrganizationName = t.VbmOrganization.Name,
                Vb365ServerId = t.VbmServerId,
                Vb365ServerName = t.VbmServer.VbmServerAsEntity.Name,
                LastProtectedDate = t.VbmTeamRestorePoints.Where(trp => trp.DeleteTime == null
                                                                        && trp.VbmRestorePoint != null && trp.VbmRestorePoint.DeleteTime == null)
                    .Select(rp => rp.VbmRestorePoint.BackupTime)
                    .OrderByDescending(date => date)
                    .FirstOrDefault()
            })
            .FirstOrDefaultAsync();
    }
}
