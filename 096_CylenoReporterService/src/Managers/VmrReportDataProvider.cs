using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Infos.ReportDataInfos;
using Cyleno.Reporter.Shared.Interfaces;
using DataSets;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// The collected inventory behind the offline (.vmr) reports, read from the reporter's object store: the
    /// objects (reporter.Object) and their property rows (reporter.ObjectProperty, where a row with a ParentID
    /// links the object to its parent), the chains of parent and child types that trees follow
    /// (reporter.Chain), the properties' report names and the collection sessions (the data writer's sessions
    /// and the task sessions they belong to). A session id is a data writer session: an object exists at a
    /// session when it was created in it or before and not deleted by then (a DeletionID of -1, the column's
    /// default, or null: not deleted); an object's name is its Name property.
    /// </summary>
    public class VmrReportDataProvider : IVmrReportDataProvider
    {
        private const int NameProperty = (int)VIPropType.Name;

        public async Task<List<ViObjectInfo>> GetViObjectsByIds(ICollection<int> objectIds)
        {
            await using var context = new ReporterDbContext();
            return await context.Objects.AsNoTracking()
                .Where(o => objectIds.Contains(o.Id))
                .Select(o => new ViObjectInfo
                {
                    Id = o.Id,
                    ObjectKey = o.ObjectKey,
                    ObjectType = o.TypeId,
                    Name = o.ObjectPropertyObjectIds.Where(p => p.PropertyId == NameProperty && !p.IsDeleted).OrderByDescending(p => p.ModificationId).Select(p => p.Value).FirstOrDefault()
                })
                .ToListAsync();
        }

        public async Task<TaskSessionInfo[]> GetSessionWithoutLogsByIds(IEnumerable<int> sessionIds)
        {
            var ids = sessionIds.ToList();
            await using var context = new ReporterDbContext();
            return await Sessions(context).Where(s => ids.Contains(s.SessionId)).ToArrayAsync();
        }

        public async Task<IDictionary<byte, int>> GetObjectTypeCountFromRoot(string objectKey, int sessionId)
        {
            await using var context = new ReporterDbContext();
            var chains = await context.Chains.AsNoTracking().Select(c => c.ChainId).Distinct().ToListAsync();
            var ids = new HashSet<int>();
            foreach (var chainId in chains)
            {
                ids.UnionWith(await ObjectIdsFromRoots(context, chainId, new List<string> { objectKey }, sessionId, false));
            }

            return await context.Objects.AsNoTracking()
                .Where(o => ids.Contains(o.Id) && o.ObjectKey != objectKey)
                .GroupBy(o => o.TypeId)
                .ToDictionaryAsync(g => g.Key, g => g.Count());
        }

        /// <summary>
        /// The root objects and every object below them along the chain's links, as they were at the session,
        /// each with all its property rows written up to that session (deleted and modified ones too, for
        /// the history). With the business view, the objects that the collected ones are linked to outside
        /// the chain (their business-view groups) come with them.
        /// </summary>
        public async Task<List<DbObjectInfo>> GetObjectFromRootIdsXml(int chainId, List<string> objectKeys, int sessionId, bool businessViewEnable)
        {
            await using var context = new ReporterDbContext();
            var ids = await ObjectIdsFromRoots(context, chainId, objectKeys, sessionId, businessViewEnable);
            var objects = await context.Objects.AsNoTracking()
                .Where(o => ids.Contains(o.Id))
                .Select(o => new DbObjectRowInfo
                {
                    Id = o.Id,
                    CreationId = o.CreationId,
                    DeletionId = o.DeletionId ?? -1,
                    ObjectKey = o.ObjectKey,
                    ObjectType = o.TypeId,
                    Deleted = o.DeletionId >= 0 && o.DeletionId <= sessionId
                })
                .ToListAsync();
            var properties = (await context.ObjectProperties.AsNoTracking()
                    .Where(p => ids.Contains(p.ObjectId) && p.CreationId <= sessionId && p.ModificationId <= sessionId)
                    .Select(p => new DbObjectPropertyInfo
                    {
                        Id = p.Id,
                        ObjectId = p.ObjectId,
                        PropertyKey = p.PropKey,
                        CreationId = p.CreationId,
                        ModificationId = p.ModificationId,
                        Callout = p.Callout,
                        PropertyId = p.PropertyId,
                        Value = p.Value,
                        ParentId = p.ParentId,
                        ObjectTypeId = p.ObjectTypeId ?? 0,
                        ParentTypeId = p.ParentTypeId ?? 0,
                        IntValue = p.IntValue,
                        DateTimeValue = p.DateTimeValue,
                        Deleted = p.IsDeleted
                    })
                    .ToListAsync())
                .ToLookup(p => p.ObjectId);

            foreach (var row in objects)
            {
                row.Name = properties[row.Id].Where(p => p.PropertyId == NameProperty && !p.Deleted).OrderByDescending(p => p.ModificationId).Select(p => p.Value).FirstOrDefault();
            }

            return objects.Select(o => new DbObjectInfo { Object = o, Properties = properties[o.Id].ToList() }).ToList();
        }

        /// <summary>
        /// The last data writer session, with the task session it belongs to.
        /// </summary>
        public async Task<TaskSessionInfo?> GetLastSessionInfo()
        {
            await using var context = new ReporterDbContext();
            return await Sessions(context).OrderByDescending(s => s.SessionId).FirstOrDefaultAsync();
        }

        public async Task<PropertyInfo[]?> GetReportProperties()
        {
            await using var context = new ReporterDbContext();
            return await context.Properties.AsNoTracking()
                .Select(p => new PropertyInfo { Id = p.Id, NameBase = p.Name, ReportName = p.ReportName, ReportNameSuffix = p.ReportNameSuffix })
                .ToArrayAsync();
        }

        public async Task<ChainInfo[]?> GetChainRow()
        {
            await using var context = new ReporterDbContext();
            return await context.Chains.AsNoTracking()
                .Select(c => new ChainInfo { ChainId = c.ChainId, ParentType = c.ParentTypeId, ChildType = c.ChildTypeId })
                .ToArrayAsync();
        }

        private static IQueryable<TaskSessionInfo> Sessions(ReporterDbContext context) =>
            context.DbwriterSessions.AsNoTracking().Select(s => new TaskSessionInfo
            {
                SessionId = s.Id,
                TaskId = s.TaskSession.TaskId,
                StartDate = s.TaskSession.StartDate ?? default,
                EndDate = s.TaskSession.EndDate,
                Status = (byte)s.TaskSession.Status
            });

        private static async Task<HashSet<int>> ObjectIdsFromRoots(ReporterDbContext context, int chainId, List<string> objectKeys, int sessionId, bool businessViewEnable)
        {
            var links = (await context.Chains.AsNoTracking().Where(c => c.ChainId == chainId)
                    .Select(c => new { c.ParentTypeId, c.ChildTypeId }).ToListAsync())
                .Select(c => (c.ParentTypeId, c.ChildTypeId)).ToHashSet();
            var level = await context.Objects.AsNoTracking()
                .Where(o => objectKeys.Contains(o.ObjectKey) && o.CreationId <= sessionId && (o.DeletionId == null || o.DeletionId < 0 || o.DeletionId > sessionId))
                .Select(o => o.Id).ToListAsync();
            var ids = level.ToHashSet();
            while (level.Count > 0)
            {
                var children = await LiveLinks(context, sessionId).Where(p => level.Contains(p.ParentId!.Value))
                    .Select(p => new { p.ObjectId, p.ParentTypeId, p.ObjectTypeId }).ToListAsync();
                level = children.Where(c => c.ParentTypeId is { } parent && c.ObjectTypeId is { } child && links.Contains((parent, child)) && ids.Add(c.ObjectId))
                    .Select(c => c.ObjectId).Distinct().ToList();
            }

            if (businessViewEnable)
            {
                var collected = ids.ToList();
                ids.UnionWith(await LiveLinks(context, sessionId).Where(p => collected.Contains(p.ObjectId)).Select(p => p.ParentId!.Value).ToListAsync());
            }

            return ids;
        }

        private static IQueryable<Entities.Reporter.NotSorted.ObjectProperty> LiveLinks(ReporterDbContext context, int sessionId) =>
            context.ObjectProperties.AsNoTracking()
                .Where(p => p.ParentId != null && !p.IsDeleted && p.CreationId <= sessionId && p.Object.CreationId <= sessionId && (p.Object.DeletionId == null || p.Object.DeletionId < 0 || p.Object.DeletionId > sessionId));
    }
}
