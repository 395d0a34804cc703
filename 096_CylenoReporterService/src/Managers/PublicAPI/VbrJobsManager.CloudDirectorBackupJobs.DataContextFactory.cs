/*
 * Answers paged queries for cloud director backup jobs in two ways that share one shape: open a
 * data context, narrow the query to prefiltered job ids, fetch background job statuses for those
 * ids, then build a page. The second method loads the matching jobs in full, adds each job's
 * settings name, computes query info from the total count and queues session attachment work
 * before paging.
 */
#nullable enable
using System;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using MelneRio.Clients.Services.PublicAPI;
using MelneRio.Package.PublicAPI.Models;
using Cyleno.Reporter.CachingService.Client;
using Cyleno.Reporter.DataFormatting;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Extensions;
using Cyleno.Reporter.Entities.VbrJobs;
using Cyleno.Reporter.Service.Services.Caching;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbRChain;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.Tasks;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class VbrJobsManager : IVbrJobsManager
    {
        #region Methods

        public async Task<IPage<CloudDirectorBackupJobInfo, Object?>> QueryCloudDirectorBackupJobAsync(SortAndFindQuery query)
        {
            await using var dataContext = _dataContextFactory.CreateNew();

            //let lucene take effect on prefiltered guids
            var prefilteredJobIds = await GetJobsFromLuceneQuery(
                query,
                dataContext,
                BackupJobReadStatuses.CloudDirector
            );

            var backgroundJobStatuses = await GetCloudDirectorBackupJobStatusesAsync(prefilteredJobIds);

            return await QueryCloudDirectorBackupJobPageAsync(query, dataContext, prefilteredJobIds, backgroundJobStatuses);
        }
        public async Task<IPage<CloudDirectorBackupJobInfo2, Object?>> QueryCloudDirectorBackupJobAsync2(SortAndFindQuery query)
        {
            await using var dataContext = await _dataContextFactory.CreateNewAsync();

            // Materialized once so the status lookup and the job query reuse the same ids instead
            // of enumerating the query result again.
            var prefilteredJobIds = (await GetGuidsByInfiniteQuery(query, dataContext)).ToArray();

            var backgroundJobStatuses = await GetCloudDirectorBackupJobStatusesAsync(prefilteredJobIds);

            var backupJobInfos = (await GetCloudDirectorBackupJobs(query, dataContext, prefilteredJobIds, backgroundJobStatuses))
                    .ToImmutableArray().AsMutableObservableCollection();

            // Add settings name to jobs
            foreach (var job in backupJobInfos)
            {
                // Assumes every job has a settings row under its id; if none is found, the
                // dereference on the next line throws.
                var settings = (await dataContext.CloudDirectorJobSettingsDbSet.FindByLongIdAsync(job.Info.Id))!;
                job.SettingsName = settings.Name;
            }

            // Uses the count of all matching jobs, not just one page.
            var info = GetQueryInfo(backupJobInfos.Count, query.InfoHints);

            // Skipped silently when no session manager instance exists.
            ReportProcessSessionManager.Instance?.AddBackgroundJobTaskForSessionAttachments(backupJobInfos.Select(x => x.Info.Session));

            return CreateFrom(query.PageSize, query.PageIndex, backupJobInfos, info);
        }

        #endregion
    }
}
