/*
 * Looks up VM replication jobs for the public API, restricted to servers the caller can see, then
 * sorted, filtered and paged by a shared sorter. When search terms are present, candidate jobs are
 * first matched in memory against their own data plus their configuration string values. The query
 * is then narrowed to the matched jobs. Job statuses are fetched up front and handed to
 * ReturnResult with the loaded items, and the "2" variant runs the same lookup and passes the page
 * through FillStatus.
 */
using System.Collections.Concurrent;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
    public async Task<IPage<VmReplicationJobInfo2, object>> FindVmReplicationJobs2(
        SortAndFindQuery query,
        CancellationToken cancellationToken = default)
    {
        // Same lookup as FindVmReplicationJobs; only the returned page is post-processed.
        var result = await FindVmReplicationJobs(query, cancellationToken);
        return FillStatus(result);
    }

    public async Task<IPage<VmReplicationJobInfo, object>> FindVmReplicationJobs(
        SortAndFindQuery query,
        CancellationToken cancellationToken = default)
    {
        await using var ctx = this.contextFactory.CreateDbContext();

        var visibleUids = await this.GetVisibleServerUidsAsync(ctx, cancellationToken);
        var statuses = await this.GetBackupJobStatuses(visibleUids, cancellationToken);

        var sorter = this.sorterFactory.Create<VmReplicationJobInfo>(query);

        var jobsQuery = ctx.VmReplicationJobInfoAsync;
        if (query.SearchTerms.Count > 0)
        {
            // ConcurrentBag because the loop body adds matches from parallel tasks.
            var set = new ConcurrentBag<JobInfo>();
            var searchSorter = this.sorterFactory.Create<JobInfo>(query);
            await Parallel.ForEachAsync(await ctx.JobInfoAsync.Where(x => x.IdForDisplay.StartsWith("VM0")).ToListAsync(cancellationToken),
                async (jobInfo, token) =>
                {
                    // Null string values are dropped before the set of lines is built for search
                    // matching.
                    var lines = await this.GetConfigEntries(jobInfo.BcoId)
                        .Select(x => x.StringValue)
                        .Where(x => x != null)!
                        .ToHashSetAsync(cancellationToken: token);
                    if (searchSorter.IsItemMatchQuery(jobInfo, [searchSorter.CreateSearchData(jobInfo, lines)!]))
                    {
                        set.Add(jobInfo);
                    }
                });

            // The jobs query is replaced by one limited to the BcoIds of the matched jobs.
            jobsQuery = ctx.CreateQueryableList(set.Select(x => x.BcoId).ToHashSet()).VmReplicationJobInfo;
        }

        // The visibility filter applies to both the plain and the searched query.
        var result = sorter.Apply(
            jobsQuery.Where(x => visibleUids.Contains(x.VbrUid)),
            config: new SortAndFindConfig
                {
                    SearchOptions = { SearchMode = SearchMode.Simple },
                    SearchOnWholeCollection = false
                },
            debugSortingSql: false);

        var items = await result.Items.ToListAsync(cancellationToken);
        return this.ReturnResult(items, statuses);
    }

    #region Class Implementation

    private readonly ISortersFactory sorterFactory;

    #endregion
}
