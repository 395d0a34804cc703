/*
 * Builds paged lists of backup jobs from the VbrBackupJobs set in two result shapes. Each method
 * first reads every job id and uses it to fetch, once per call, the set of job ids that have
 * sessions and a map of job statuses. It then defines a local page iterator that opens its own
 * context, projects and filters jobs with a page-specific copy of the query, runs the SQL, and
 * fills status fields from those in-memory lookups. PageIteratorHelper.GetPageAsync drives the
 * iterator, and the iterator names itself as the factory for later pages, so every page of one
 * call shares the same lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Service.Managers.Base;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public class VbrJobsManager : IVbrJobsManager
{
    /// <summary>
    /// The lookups are built before paging and cover every job, not only the filtered ones, so each
    /// page can look up any row it returns without another round trip.
    /// </summary>
    public async Task<IPage<FileBackupJobInfo2, object>> GetFileBackupJobs2Async(SortAndFindQuery query)
    {
        await using (var dbContext = VbrConfigurationDependentManager.GetDbContext())
        {
            // No filter is applied here, so the session set and status map hold entries for any
            // job the query could later return.
            var allJobIds =
                await dbContext.VbrBackupJobs
                    .Select(j => j.Id)
                    .ToArrayAsync();
            // The set serves two uses: Enumerable.Contains inside the SQL projection below, and
            // fast membership tests after materialization.
            var jobIdsWithBackupStatus = new HashSet<Guid>(await VbrConfigurationDependentManager.GetJobSessionsJobIdsAsync(allJobIds));

            // A job with no entry in this map gets a null status further down.
            var jobStatusesById = await VbrConfigurationDependentManager.GetJobStatusesAsync(allJobIds);
            // Statuses listed here mark a job with the
            // NotShowInUserInterface_SeemsBackupJobStatusIsUnshownInUserInterface flag.
            var statusesNotShownInUi = new HashSet<BackupJobStatus>
            {
                BackupJobStatus.Idle,
                BackupJobStatus.Retry
            };

            // Each call opens its own context and disposes it before returning, so every page runs
            // as a separate query against the same captured lookups.
            IPageIterator<FileBackupJobInfo2, object> privateIterator(int offset, int limit)
            {
                using (var dbContext = VbrConfigurationDependentManager.GetDbContext())
                {
                    // The clone carries this page's offset and limit, and it is the clone, not the
                    // caller's query, that is applied below.
                    var privateQeury = query.Clone(offset, limit);

                    // The projection comes before Where, so the query's conditions act on
                    // FileBackupJobInfo2 property names rather than on entity columns.
                    var appliedQuery = dbContext.VbrBackupJobs
                        .Select(x => new FileBackupJobInfo2
                        {
                            Id = x.Id,
                            Name = x.Name,
                            ObjectsCount = x.Include.Count,
                            Repository = new VbrBackupJobRepositoryInfo
                            {
                                Id = x.Storage.RepositoryId,
                                Name = x.Storage.Repository.Name
                            },
                            IsScaleOut = x.Storage.RepositoryType == VbrBackupJobRepositoryType.ScaleOut,
                            FullPath = x.Path,
                            RetentionType = x.Storage.Gfs.RetentionType,
                            IsEnabled = x.IsEnabled,
                            IsScheduledToRetry = x.ScheduleOptions.IsRetry,
                            HasBackupSessions = Enumerable.Contains(jobIdsWithBackupStatus, x.Id)
                        }
                    ).Where(privateQeury);

                    // Only the listed fields are selected, so BackupJobStatus and the flag stay
                    // unset until the loop after ToList fills them in memory.
                    var data = appliedQuery.Select(j => new
                            FileBackupJobInfo2
                            {
                                Id = j.Id,
                                Name = j.Name,
                                ObjectsCount = j.ObjectsCount,
                                Repository = j.Repository,
                                IsScaleOut = j.IsScaleOut,
                                FullPath = j.FullPath,
                                RetentionType = j.RetentionType,
                                IsEnabled = j.IsEnabled,
                                IsScheduledToRetry = j.IsScheduledToRetry,
                                HasBackupSessions = j.HasBackupSessions
                            }
                        )
                        .ToList(); // Executes the SQL query
                    foreach (var fileBackupJobInfo in data)
                    {
                        // For example, a job id missing from jobStatusesById ends up with a
                        // BackupJobStatus of null rather than a default status.
                        fileBackupJobInfo.BackupJobStatus = jobStatusesById.TryGetValue(fileBackupJobInfo.Id, out var backupStatus) ? backupStatus : null;
                        // Matches the value projected in SQL: whether past runs exist
                        // is decided only by the session lookup, so a files or NAS job with no
                        // sessions reports false.
                        fileBackupJobInfo.HasBackupSessions = jobIdsWithBackupStatus.Contains(fileBackupJobInfo.Id);
                        // A null status is treated as Idle. So a job with no status entry is
                        // flagged, a Retry job is flagged, and a job with any other status is not.
                        fileBackupJobInfo.NotShowInUserInterface_SeemsBackupJobStatusIsUnshownInUserInterface = statusesNotShownInUi.Contains(fileBackupJobInfo.BackupJobStatus ?? BackupJobStatus.Idle);
                    }

                    // The list is copied to an array because the page exposes its items as an
                    // array.
                    var items = data.ToArray();

                    // Setting NextPageIteratorFactory to this same local function lets the helper
                    // request the following page with the same query and lookups.
                    return new SimplePageIterator<FileBackupJobInfo2, object>(offset, limit)
                    {
                        NextPageIteratorFactory = privateIterator,
                        Items = items
                    };
                }
            }

            // It is awaited inside the using block, so the outer context stays open until paging
            // has finished.
            return await PageIteratorHelper.GetPageAsync(privateIterator, query, null, null);
        }
    }

    /// <summary>
    /// Follows the same steps as GetFileBackupJobs2Async but returns FileBackupJobInfo, with no
    /// status set and no flag for hiding jobs.
    /// </summary>
    public async Task<IPage<FileBackupJobInfo, object>> GetFileBackupJobsAsync(SortAndFindQuery query)
    {
        // This is a using declaration, so the braces below form a plain block, and the context is
        // disposed when the method returns.
        await using var dbContext = VbrConfigurationDependentManager.GetDbContext();
        {
            var allJobIds =
                await dbContext.VbrBackupJobs
                    .Select(j => j.Id)
                    .ToArrayAsync();
            var jobIdsWithBackupStatus = new HashSet<Guid>(await VbrConfigurationDependentManager.GetJobSessionsJobIdsAsync(allJobIds));

            var jobStatusesById = await VbrConfigurationDependentManager.GetJobStatusesAsync(allJobIds);

            IPageIterator<FileBackupJobInfo, object> privateIterator(int offset, int limit)
            {
                using (var dbContext = VbrConfigurationDependentManager.GetDbContext())
                {
                    var privateQeury = query.Clone(offset, limit);

                    var appliedQuery = dbContext.VbrBackupJobs
                        .Select(x => new FileBackupJobInfo
                        {
                            Id = x.Id,
                            Name = x.Name,
                            ObjectsCount = x.Include.Count,
                            Repository = new VbrBackupJobRepositoryInfo
                            {
                                Id = x.Storage.RepositoryId,
                                Name = x.Storage.Repository.Name
                            },
                            IsScaleOut = x.Storage.RepositoryType == VbrBackupJobRepositoryType.ScaleOut,
                            FullPath = x.Path,
                            RetentionType = x.Storage.Gfs.RetentionType,
                            IsEnabled = x.IsEnabled,
                            IsScheduledToRetry = x.ScheduleOptions.IsRetry,
                            HasBackupSessions = Enumerable.Contains(jobIdsWithBackupStatus, x.Id)
                        }
                    ).Where(privateQeury);

                    var data = appliedQuery.Select(j => new
                            FileBackupJobInfo
                            {
                                Id = j.Id,
                                Name = j.Name,
                                ObjectsCount = j.ObjectsCount,
                                Repository = j.Repository,
                                IsScaleOut = j.IsScaleOut,
                                FullPath = j.FullPath,
                                RetentionType = j.RetentionType,
                                IsEnabled = j.IsEnabled,
                                IsScheduledToRetry = j.IsScheduledToRetry,
                                HasBackupSessions = j.HasBackupSessions
                            }
                        )
                        .ToList(); // Executes the SQL query
                    foreach (var fileBackupJobInfo in data)
                    {
                        // As in the other method, a job missing from the status map gets a null
                        // status.
                        fileBackupJobInfo.BackupJobStatus = jobStatusesById.TryGetValue(fileBackupJobInfo.Id, out var backupStatus) ? backupStatus : null;
                        // Sets the session lookup result, matching the SQL projection.
                        fileBackupJobInfo.HasBackupSessions = jobIdsWithBackupStatus.Contains(fileBackupJobInfo.Id);
                    }

                    var items = data.ToArray();

                    return new SimplePageIterator<FileBackupJobInfo, object>(offset, limit)
                    {
                        NextPageIteratorFactory = privateIterator,
                        Items = items
                    };
                }
            }

            // Paging ends here, and the page returned is the one built by the helper from the
            // local iterator.
            return await PageIteratorHelper.GetPageAsync(privateIterator, query, null, null);
        }
    }
}
