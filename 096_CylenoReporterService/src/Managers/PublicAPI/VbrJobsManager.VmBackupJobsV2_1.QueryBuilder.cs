/*
 * Builds one page of VM backup jobs: the query builder filters the jobs, they are sorted by name
 * descending and paged, then statuses fetched for that page's ids are copied onto the results. A
 * separate count query over the same filtered set supplies the totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Entities;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Service.Extensions.PublicAPI;
using Cyleno.Reporter.Service.Persistence.PublicAPI;
using Cyleno.Reporter.Service.Factories.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class VbrJobsManager : IVbrJobsManager
{
    public async ValueTask<IPage<VmBackupJobInfo, object?>> GetPageForVmBackupJobsAsync(SortAndFindQuery query)
    {
        await using ReporterDbContext db = ReporterDbContextFactory.GetNoLockContext();
        IQueryable<VbrJobBe> jobQuery = await VbrJobsQueryBuilder.BuildBasicQueryForVmBackupJobs(db, query);

        int skip = query.PageNumber * query.PageSize;
        int take = query.PageSize;

        // Grouping by a constant yields one row holding the count; an empty set yields no row, so
        // FirstOrDefaultAsync below returns 0.
        var counterQuery = from job in jobQuery group job by 1 into groupedQuery select groupedQuery.Count();


        IQueryable<VmBackupJobInfo> resultQuery =
            from job in jobQuery orderby job.Name descending select job.ToPublicApiVmBackupJobInfo();

            // Paging is left off only for page zero with the no-pagination size.
            if (skip > 0 || query.PageSize != SortAndFindQuery.NoPaginationPageSize)
            {
                resultQuery = resultQuery.Skip(skip).Take(take);
            }


        Dictionary<Guid, BackupJobStatus> statuses =
            await VbrJobsQueryBuilder.GetBackupJobStatuses(await resultQuery.Select(job => job.Id).ToArrayAsync());

        VmBackupJobInfo[] jobInfos = await resultQuery.ToArrayAsync();
        int jobCount = await counterQuery.FirstOrDefaultAsync();
        // Rounds up, e.g. 25 jobs at size 10 gives 2 + 1 = 3 pages.
        int pageCount = query.PageSize == SortAndFindQuery.NoPaginationPageSize
            ? 1
            : jobCount / query.PageSize + (jobCount % query.PageSize == 0 ? 0 : 1);

        foreach (VmBackupJobInfo info in jobInfos)
        {
            // Jobs with no fetched status keep whatever Status the mapping gave them.
            if (statuses.TryGetValue(info.Id, out BackupJobStatus status))
            {
                info.Status = status;
            }
        }

        return new Page<VmBackupJobInfo, object?>(jobInfos, query.PageNumber, pageCount, jobCount);
    }
}
