/*
 * Builds pages of file shares and subfolders from the database for the public API. The
 * parameterless overload loads every matching row into memory and maps each one with the folder
 * action flags. The query overload keeps the filter as a database query, applies the caller's
 * filter and sort, and maps the result with the additional action flags. Each call creates its own
 * context and disposes it when the method ends.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Db.ProtectedData;
using Cyleno.Reporter.Service.Extenstions.MapperExtenstions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileServer;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare;
using Cyleno.Reporter.Shared.Interfaces.Common;
using Cyleno.Reporter.Shared.Interfaces.MapperExtenstions;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI {
    public partial class ProtectedDataUnstructuredDataManager : IProtectedDataUnstructuredDataManager {
        public async Task<IPage<ProtectedFileShareInfo2, object>> GetPageFileShares2Async() {
            await using var dbContext = DbContextFactory.CreateContext();
            // Rows marked as either a subfolder or a file share are kept. They are read without
            // tracking and loaded into a list, so later mapping no longer needs the context.
            var entities = await dbContext.FileShares
                .Where(x => x.IsSubfolder || x.IsFileShare)
                .AsNoTracking()
                .ToListAsync();
            // Select is lazy, so the mapping runs when the page enumerates the in-memory list.
            var folderInfos = entities.Select(x => x.MapTo<ProtectedFileShareInfo2, ProtectedFileShareEntity, object>(GetFolderActionsFlags()));
            var page = new Page<ProtectedFileShareInfo2, object>(folderInfos);
            return page;
        }
        /// <summary>
        /// This overload returns ProtectedFileShareInfo items rather than the Info2 items of the
        /// parameterless overload.
        /// </summary>
        public async Task<IPage<ProtectedFileShareInfo, object>> GetPageFileShares2Async(SortAndFindQuery query) {
            await using var dbContext = DbContextFactory.CreateContext();
            var entities = dbContext.FileShares.Where(fileShare => fileShare.IsSubfolder || fileShare.IsFileShare);
            // All four sort steps get the same Name selector. The result is awaited here so the
            // query runs before the context is disposed.
            var page = await query
                .ApplyFilterAndFind(entities)
                .ApplySortBy(x => x.Name)
                .ApplySortOrderBy(x => x.Name)
                .ApplySortByPath(x => x.Name)
                .ApplySortOrderByPath(x => x.Name)
                .MapToPageAsync<ProtectedFileShareInfo, ProtectedFileShareEntity, object>(GetAdditionalActionFlags);

            return page;
        }
    }
}
