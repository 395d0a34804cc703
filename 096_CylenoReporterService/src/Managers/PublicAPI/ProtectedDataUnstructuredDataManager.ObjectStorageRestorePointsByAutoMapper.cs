/*
 * Returns a span of backup restore points for the object storage whose UidInVbr matches, as a page
 * of mapped info objects. The query runs inside a database context from DbFactory. Restore points
 * are kept only where their ObjectStorageId belongs to a matching object storage row. They are
 * then ordered by the resolved sorters, counted, and cut to the requested span. AutoMapper, passed
 * to the constructor, turns the loaded entity rows into the info type.
 */
using AutoMapper;

using Microsoft.EntityFrameworkCore;

using System;
using System.Linq;
using System.Threading.Tasks;

using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.ObjectStorage;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Consts;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Models;

using Cyleno.Reporter.Service.Managers.PublicAPI.Resolver;
using Cyleno.Reporter.Service.SortingConfigs.PublicAPI.Resolver;

using Cyleno.Reporter.Shared.Consts.PublicAPITelemetry;
using Cyleno.Reporter.Shared.Consts.PublicAPI;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class ProtectedDataUnstructuredDataManager : IProtectedDataUnstructuredDataManager
{
    public async ValueTask<IPage<ProtectedObjectStorageBackupRestorePointInfo, object>> GetBackupRestorePointsForObjectStorage(Guid objectStorageUidInVbr, SortAndFindQuery query)
    {
        EnforcePagingSettings(query);

        var result = await DbFactory.WithDbContext(
            async (pzu) =>
            {
                var objectStorageRecordsQuery =
                    pzu
                        .ProtectedObjectStorageObjects
                        .AsNoTracking()
                        .Where(
                            pso =>
                                pso.UidInVbr == objectStorageUidInVbr);

                var objectStorageRecords =
                    await objectStorageRecordsQuery
                        .ToListAsync();

                // The Any is built over the unexecuted object storage query, not the loaded list,
                // so the filter becomes part of the restore point query sent to the database.
                var dbQuery =
                    pzu
                        .ProtectedObjectStorageBackupRestorePoints
                        .AsNoTracking()
                        .Where(
                            psi =>
                                objectStorageRecordsQuery.Any(
                                    pso =>
                                        pso.Id == psi.ObjectStorageId));

                var sorters = SortingResolver.Resolve(query, SortingConfigsResolver.Resolve(DataType.ProtectedDataUnstructuredObjectStorageRestorePoints));

                var orderedQuery = ApplySorters(sorters, dbQuery);

                // Counts the filtered rows before Skip and Take, so the page total below reflects
                // every match, not just the span returned.
                var itemsTotalCount = await orderedQuery.CountAsync();

                // This reduces to Pages * RecordsOnPage. With StartPage 3, Pages 2 and
                // RecordsOnPage 10 it is (2+2)*10 - 2*10 = 20 rows, taken after skipping (3-1)*10
                // = 20.
                var itemsOnPage = (query.StartPage - 1 + query.Pages) * query.RecordsOnPage - (query.StartPage - 1) * query.RecordsOnPage;

                var backupPointRecords = await orderedQuery.Skip((query.StartPage - 1) * query.RecordsOnPage).Take(itemsOnPage).ToListAsync();

                // Pages in the result is the total page count rather than the requested span: 45
                // rows at 10 per page gives Ceiling(4.5) = 5.
                return
                    new Page<ProtectedObjectStorageBackupRestorePointInfo, object>
                    {
                        Items =
                            _mapper
                                .Map<ProtectedObjectStorageBackupRestorePointInfo[]>(
                                    backupPointRecords),

                        StartPage = query.StartPage,
                        Pages = Convert.ToInt32(Math.Ceiling((double)itemsTotalCount / query.RecordsOnPage)),
                        RecordsOnPage = query.RecordsOnPage,
                    };
            });

        return result;
    }

    #region Constructor

    /// <summary>
    /// Keeps the mapper that converts the restore point entities into the info array.
    /// </summary>
    public ProtectedDataUnstructuredDataManager(IMapper mapper)
    {
        _mapper = mapper;
    }

    #endregion
}
