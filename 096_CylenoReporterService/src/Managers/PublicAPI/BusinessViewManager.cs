/*
 * Lists the live Business View categories and groups held in the monitor's Entity table, one page
 * at a time, shaped by the caller's sort-and-find query. Both methods select entities by the type
 * sets in the two static arrays. Groups are tied to categories through BusinessView rows. Each
 * call opens and disposes its own context, so the page is loaded before the method returns.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.BusinessView;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    /// <summary>
    /// Business View categories and groups as the monitor keeps them: rows of monitor.Entity whose type is a
    /// category or group entity type (the values of <see cref="BusinessViewCategoryType"/> and
    /// <see cref="BusinessViewGroupType"/>), linked group to category through monitor.BusinessView
    /// (id: the group, parent_id: its category). Deleted entities are left out.
    /// </summary>
    public class BusinessViewManager : IBusinessViewManager
    {
        /// <summary>
        /// The enum values are cast to short once, when the type loads, so the Contains checks in
        /// both queries compare them directly with the entity's Type.
        /// </summary>
        private static readonly short[] CategoryTypes = Enum.GetValues<BusinessViewCategoryType>().Select(t => (short)t).ToArray();
        private static readonly short[] GroupTypes = Enum.GetValues<BusinessViewGroupType>().Select(t => (short)t).ToArray();

        public async Task<IPage<BusinessViewCategoryInfo, object>> GetBusinessViewCategoriesAsync(SortAndFindQuery query = null)
        {
            await using var context = new ReporterDbContext();

            // GroupIds keeps only child BusinessView rows whose own entity is live and has a group
            // type. A category with no such child gets an empty list.
            return await context.Entity.AsNoTracking()
                .Where(e => e.DeleteTime == null && CategoryTypes.Contains(e.Type))
                .Select(e => new BusinessViewCategoryInfo
                {
                    CategoryId = e.Id,
                    Name = e.Name,
                    Type = (BusinessViewCategoryType)e.Type,
                    GroupIds = e.BusinessViewByParentId
                        .Where(b => b.Entity.DeleteTime == null && GroupTypes.Contains(b.Entity.Type))
                        .Select(b => b.Id)
                        .ToList()
                })
                .ToPageWithSelectAsync(query);
        }

        public async Task<IPage<BusinessViewGroupInfo, object>> GetBusinessViewGroupsAsync(SortAndFindQuery query = null)
        {
            await using var context = new ReporterDbContext();

            // CategoryId comes from the group's first BusinessView row, with no ordering. A group
            // with several rows can therefore report any one of them, and a group with none gets
            // the default value of ParentId's type.
            return await context.Entity.AsNoTracking()
                .Where(e => e.DeleteTime == null && GroupTypes.Contains(e.Type))
                .Select(e => new BusinessViewGroupInfo
                {
                    GroupId = e.Id,
                    Name = e.Name,
                    Type = (BusinessViewGroupType)e.Type,
                    CategoryId = e.BusinessViewById.Select(b => b.ParentId).FirstOrDefault()
                })
                .ToPageWithSelectAsync(query);
        }
    }
}
