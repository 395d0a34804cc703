/*
 * Returns one page of a team's restore points within an organization as flat info records. Two
 * awaited checks on the organization and team IDs run first. A single no-tracking EF Core query
 * over team restore points then filters out deleted rows and servers whose license behaviour is
 * not in the helper's set, and projects each row with its team, organization, server, repository
 * and job details. The paging step applies the optional sort-and-find query.
 */
using System;
using System.Threading.Tasks;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Entities;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vb365;
using System.Linq;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365Jobs;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class ProtectedDataVb365Manager : IProtectedDataVb365Manager
    {
        /// <summary>
        /// The query argument defaults to null and is passed unchanged to the paging call, which
        /// decides sorting, filtering and page size.
        /// </summary>
        public async Task<IPage<Vb365ProtectedTeamRestorePointInfo2, object>> GetVbm365ProtectedTeamByOrganizationRestorePointsAsync2(Guid organizationUid, Guid teamUid, SortAndFindQuery query = null)
        {
            // The context is disposed asynchronously only after the awaited page is built, because
            // the return awaits inside this block.
            await using(var context = new ReporterDbContext())
            {
                // The organization check completes before the team check, and both finish before
                // any restore-point query is sent.
                await CheckOrThrowHelper.CheckOrganizationOrThrow(context, organizationUid);
                await CheckOrThrowHelper.CheckTeamOrThrow(context, teamUid);

                // A row is kept only if neither the link nor its restore point has a DeleteTime
                // and the team matches both IDs, so a team from another organization gives an
                // empty page. JobName falls back to the copy job's name when no backup job is
                // linked. JobType is BackupJob if VbmJob exists, otherwise BackupCopyJob if
                // VbmCopyJob exists, otherwise Unknown.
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
                    .Where(rp => rp.DeleteTime == null
                                && rp.VbmRestorePoint.DeleteTime == null
                                && rp.VbmTeam != null
                                && rp.VbmTeam.ObjectId == teamUid
                                && rp.VbmTeam.OrganizationId == organizationUid)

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
                        JobType = rp.VbmRestorePoint.VbmJob != null ? Vb365JobType2.BackupJob 
                                : rp.VbmRestorePoint.VbmCopyJob != null  ? Vb365JobType2.BackupCopyJob
                                : Vb365JobType2.Unknown,
                        ProtectionDate = rp.VbmRestorePoint.BackupTime
                    })
                    .ToPageWithSelectAsync(query);
            }
        }
    }
}
