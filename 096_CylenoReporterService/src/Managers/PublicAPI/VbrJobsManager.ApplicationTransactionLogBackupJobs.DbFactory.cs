/*
 * Pages through application transaction log backup jobs for the public API, in two result shapes.
 * Both entry points open their own database context, load the job ids that the job chain lookups
 * mark as server supplementary jobs of a valid backup job type, and restrict BackupJobs to those
 * ids. Then they project in the database and apply the caller's find, paging and sorting. Helper
 * queries also compute each job's latest session status and its distinct container job types,
 * keyed by job id.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.JobsLookup;
using Cyleno.Reporter.Service.Extensions;
using Cyleno.Reporter.Shared.Exceptions.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Abstractions.SortAndFilteringQuery;
using Cyleno.Reporter.SortAndFind.Abstractions.SortAndFilteringQuery.SortDefinition;
using Cyleno.Reporter.SortAndFind.SortAndFind.Abstractions.SortAndFilteringQuery.SortDefinition.Default;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// Vbr Jobs Manager
    /// </summary>
    public partial class VbrJobsManager : IVbrJobsManager
    {
        #region Application Transaction Log Backup jobs

        /// <summary>
        /// Application Transaction Log Backup Jobs
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public async Task<IPage<ApplicationTransactionLogBackupJobInfo, object>> ApplicationTransactionLogBackupJobAsync(SortAndFindQuery query)
        {
            // The context comes from the factory per call and is disposed asynchronously when the
            // method returns, which happens only after ExecuteSortAndFind has been awaited and the
            // page materialized.
            await using var dbContext = _dbFactory.GetContext();

            // Ids are loaded into an array first so that Contains becomes a parameterized IN
            // filter on BackupJobs; an empty array yields an empty page.
            var jobsTypes = await GetApplicationTransactionLogBackupJobsIdsAsync(dbContext);

            // Perform mapping on the database level 
            var result = await dbContext.BackupJobs
                .Where(a => jobsTypes.Contains(a.Uid))
                .WithExcludeJondIdsIfRequested(query.Parameters)
                .Select(ToApplicationTransactionLogBackupJobInfo())
                .ExecuteSortAndFind(query.Find, query.Paging, query.Sorting)
                .ConfigureAwait(false);
            
            return result;
        }

        /// <summary>
        /// Application Transaction Log Backup Jobs with the newer paging input
        /// </summary>
        public async Task<IPage<ApplicationTransactionLogBackupJobInfo2, object>> ApplicationTransactionLogBackupJobAsync_v2(SortAndFindQuery query)
        {
            // Same per-call context lifetime as the first variant; all the queries below share
            // this one context and run one after another.
            await using var dbContext = _dbFactory.GetContext();

            // Same id set as the first variant, so both versions page over exactly the same jobs.
            var jobsTypes = await GetApplicationTransactionLogBackupJobsIdsAsync(dbContext);

            var statuses = await GetJobsStatusesAsync(dbContext, jobsTypes);

            var containerTypes = await GetJobsJobDefinationContainerTypesAsync(dbContext, jobsTypes);
            
            // Perform mapping on the database level 
            var result = await dbContext.BackupJobs
                .Where(a => jobsTypes.Contains(a.Uid))
                .WithExcludeJondIdsIfRequested(query.Parameters)
                .Select(ToApplicationTransactionLogBackupJobInfo2())
                .ExecuteSortAndFind(query.Find, query.Paging, query.Sorting)
                .ConfigureAwait(false);
            
            return result;
        }
        
        /// <summary>
        /// new filtered query of server backup job infos. only required ones
        /// </summary>
        /// <param name="dbContext"></param>
        /// <returns>Ids of the matching backup jobs</returns>
        private async Task<Guid[]> GetApplicationTransactionLogBackupJobsIdsAsync(ReporterDbContext dbContext)
        {
            // Lookup rows can repeat a BackupJobId, so Distinct keeps each job once; AsNoTracking
            // avoids tracking rows that are only read for their ids.
            var jobsTypesIds = await dbContext
                .JobChainsLookups
                .AsNoTracking()
                .RequireServerSupplementaryJobType()
                .RequireBackupJobType(ValidBackupJobTypes)
                .Select(l => l.BackupJobId)
                .Distinct()
                .ToArrayAsync()
                .ConfigureAwait(false);
            
            return jobsTypesIds;
        }        
        /// <summary>
        /// new filtered query jobs' latest statuses
        /// </summary>
        /// <param name="dbContext"></param>
        /// <param name="jobIds"></param>
        /// <returns>Log backup statuses indexed by job id</returns>
        private async Task<Dictionary<Guid, BackupJobStatus?>> GetJobsStatusesAsync(ReporterDbContext dbContext, Guid[] jobIds)
        {
            // Sessions are grouped by JobUid and each group keeps only its newest session by
            // CreationTimeUtc. For example, a job with a failed session at 10:00 and a successful
            // one at 11:00 maps to the converted status of the 11:00 session. Jobs with no
            // sessions have no key, and group keys are unique, so ToDictionaryAsync meets no
            // duplicate keys.
            var latestLogBackupJobSessions = await dbContext.BackupSessions
                .OrderByDescending(x => x.CreationTimeUtc)
                .AsNoTracking()
                .RequireJobsType(jobIds)
                .GroupBy(session => session.JobUid) // Group by job Uid
                .Select(group => new
                {
                    group.Key,
                    Session = group
                        .OrderByDescending(x => x.CreationTimeUtc)
                        .FirstOrDefault()
                })
                .Select(n => new
                {
                    n.Key,
                    Status = n.Session.Status.ToNullOrValue(s => s.ToPublicApiBackupJobStatus())
                })
                .ToDictionaryAsync(n => n.Key, n => n.Status)
                .ConfigureAwait(false);

            return latestLogBackupJobSessions;
        }
        
        /// <summary>
        /// new filtered query jobs' ContainerJobType
        /// </summary>
        /// <param name="dbContext"></param>
        /// <param name="jobIds"></param>
        /// <returns>Distinct ContainerJobType values indexed by job id</returns>
        private async Task<Dictionary<Guid, IEnumerable<string?>>> GetJobsJobDefinationContainerTypesAsync(ReporterDbContext dbContext, Guid[] jobIds)
        {
            // Lookups are joined to job definitions by DefinationId, and container types are
            // grouped under the definition's JobUid. Distinct runs before conversion, so a job
            // whose definitions have types X, X and Y yields two entries. A non-null type with no
            // public mapping becomes an empty string.
            var latestLogBackupJobSessions = await dbContext
                .JobChainsLookups
                .AsNoTracking()
                .RequireBackupJobsIds(jobIds) 
                .Join(dbContext.BackupJobDefinations,
                    lookup => lookup.DefinationId,
                    def => def.Uid,
                    (_, def) => def)
                .GroupBy(def => def.JobUid, def => def.ContainerJobType)
                .Select(g => new
                {
                    g.Key,
                    ContainerTypes = g.Distinct().Select(y => y.ToNullOrValue(x => x.ToPublicApiContainerJobType() ?? string.Empty))
                })
                .ToDictionaryAsync(n => n.Key, n => n.ContainerTypes)
                .ConfigureAwait(false);
            
            return latestLogBackupJobSessions;
        }
        #endregion

    }
}
