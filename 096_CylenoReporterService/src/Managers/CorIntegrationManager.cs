using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Extensions;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.Cor;
using Cyleno.Reporter.Shared.Infos.PublicAPI.BusinessView;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Tasks.Jobs;
using DataSets;

namespace Cyleno.Reporter.Service.Managers
{
    /// <summary>
    /// What the caching service (COR) reads from the reporter: the database's clock and retention policy,
    /// the backup servers with their collection state, and three data sets that it prepares per session and
    /// then reads in batches until it releases the session: the business-view membership of the monitored
    /// objects, the VI trees of the last collection and the cost multipliers of the backup repositories.
    /// </summary>
    public class CorIntegrationManager : ICorIntegrationManager
    {
        /// <summary>
        /// Keyed by session and item type, so a session holds one set per data set. Starting again
        /// replaces the set, and reading restarts at the first item.
        /// </summary>
        private readonly ConcurrentDictionary<(Guid Session, Type Data), PreparedData> _prepared = new();

        public async Task<CorConfigurationInfo> GetConfigurationData(CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            var now = (await context.GetDatabaseUtcNow(cancellationToken))?.DbUtcNow
                      ?? throw new InvalidOperationException("Failed to receive current date from Database Server");
            var caching = await context.CommonSettings.JsonTryGet<ExtReporterCacheServiceSettings>(DatabaseSettingsKeys.ReporterCachingServiceSettings, cancellationToken);
            var backupRetention = await context.CommonServerSettings.AsNoTracking().Select(s => s.BackupRetentionPeriod).FirstOrDefaultAsync(cancellationToken);

            // As the data administration job does: a backup retention period caps the caching service's one.
            var retention = caching?.RetentionPeriodMonths ?? 0;
            // E.g. caching 24 months and backup 12 gives 12, while backup 0 leaves 24. With no
            // caching settings the value stays 0 and no backup period changes it.
            if (backupRetention > 0 && backupRetention < retention)
            {
                retention = backupRetention;
            }

            // The indexes that the caching service's collections need are made by the database optimization task.
            var indexesCreated = await context.TaskSessions.AsNoTracking()
                .AnyAsync(s => s.Task.TaskType == TaskType.IndexesUpgrade && s.Status == ScheduleSessionStatus.Success, cancellationToken);

            return new CorConfigurationInfo
            {
                DbUtcNow = now,
                IndexesCreated = indexesCreated,
                RetentionPolicy = new CorRetentionPolicy
                {
                    DefaultRetentionTime = JobDataAdministration.GetRetentionTime(now, retention, 0),
                    BackupRetentionTime = JobDataAdministration.GetRetentionTime(now, backupRetention, 0),
                    DatasetRetentions = (caching?.RetentionPolicies ?? [])
                        .Select(p => new DatasetRetention { DatasetUid = p.DatasetUid, RetentionTime = JobDataAdministration.GetRetentionTime(now, p.RetentionPeriodMonths, retention) })
                        .ToArray()
                }
            };
        }

        public async Task<IPage<BackupServerShortInfo, object>> GetBackupServersData(Guid sessionId, SortAndFindQuery query, CancellationToken cancellationToken)
        {
            await using var context = new ReporterDbContext();
            // Servers with a delete time are left out.
            var servers = await context.BpBackupServers.AsNoTracking()
                .Where(s => s.BackupServerAsEntity.DeleteTime == null)
                .Select(s => new { s.Id, s.BackupServerAsEntity.Name, s.IsDeleting, s.HighestUsn })
                .ToListAsync(cancellationToken);

            // A server's data can be read once it has been collected: the monitor keeps the last change number it has read.
            return await servers.Select(s => new BackupServerShortInfo
                {
                    Id = s.Id,
                    Name = s.Name,
                    Status = s.IsDeleting == true ? BackupCollectingStatus.Unknown : s.HighestUsn == null ? BackupCollectingStatus.Collecting : BackupCollectingStatus.Ready
                })
                .AsQueryable().ToPageWithSelectAsync(query, cancellationToken);
        }

        /// <summary>
        /// This returns at once, while the preparation runs on the thread pool.
        /// </summary>
        public Task<AsyncTaskStatus> StartBusinessViewDataPreparationTask(Guid sessionId, int userId, CancellationToken cancellationToken) =>
            Task.FromResult(Start(sessionId, PrepareBusinessView));

        /// <summary>
        /// The tree is read as the calling user sees it, through the user's sid.
        /// </summary>
        public Task<AsyncTaskStatus> StartViTreeDataPreparationTask(Guid sessionId, int userId, CancellationToken cancellationToken) =>
            Task.FromResult(Start(sessionId, () => PrepareViTree(userId)));

        public Task<AsyncTaskStatus> StartRepositoryMultiplierPreparationTask(Guid sessionId, int userId, CancellationToken cancellationToken) =>
            Task.FromResult(Start(sessionId, PrepareRepositoryMultipliers));

        public Task ReleaseRestResource(Guid sessionId, CancellationToken cancellationToken)
        {
            // Enumerating the keys of a ConcurrentDictionary allows removal while looping. A
            // preparation still running is not stopped; its result is simply no longer reachable.
            foreach (var key in _prepared.Keys.Where(k => k.Session == sessionId))
            {
                _prepared.TryRemove(key, out _);
            }

            return Task.CompletedTask;
        }

        public Task<IReadOnlyCollection<BusinessViewItem>> GetBusinessViewData(Guid sessionId, int batchSize, CancellationToken cancellationToken) =>
            Read<BusinessViewItem>(sessionId, batchSize);

        public Task<IReadOnlyCollection<VITreeItem>> GetViTreeData(Guid sessionId, int batchSize, CancellationToken cancellationToken) =>
            Read<VITreeItem>(sessionId, batchSize);

        public Task<IReadOnlyCollection<RepositoryMultiplierItem>> GetRepositoryMultiplierData(Guid sessionUid, int batchSize, CancellationToken cancellationToken) =>
            Read<RepositoryMultiplierItem>(sessionUid, batchSize);

        private AsyncTaskStatus Start<T>(Guid sessionId, Func<Task<List<T>>> prepare)
        {
            // Items are stored as objects so one map holds all three kinds. Read casts them back
            // with the type that is part of the key.
            var data = new PreparedData(Task.Run(async () => (IReadOnlyList<object>)(await prepare()).Cast<object>().ToList()));
            _prepared[(sessionId, typeof(T))] = data;
            // The state is taken right after starting, so it is almost always Running. A failure
            // surfaces when the data is read.
            return new AsyncTaskStatus
            {
                Id = data.Id,
                State = data.Items.IsCompletedSuccessfully ? AsyncTaskState.Completed : data.Items.IsFaulted ? AsyncTaskState.Failed : AsyncTaskState.Running
            };
        }

        /// <summary>The next batch of the prepared items, once they are ready; an empty batch after the last one.</summary>
        private async Task<IReadOnlyCollection<T>> Read<T>(Guid sessionId, int batchSize)
        {
            if (!_prepared.TryGetValue((sessionId, typeof(T)), out var data))
            {
                throw new ObjectNotFoundException($"No {typeof(T).Name} data has been prepared for the session {sessionId}, or it has been released.");
            }

            // This waits for the preparation and rethrows its failure on every read.
            var items = await data.Items;
            // The lock gives concurrent reads of one session separate batches. E.g. 250 items in
            // batches of 100 give 100, 100, 50, then empty ones. A negative size returns an empty
            // batch and does not advance.
            lock (data)
            {
                var batch = items.Skip(data.Position).Take(Math.Max(batchSize, 0)).Cast<T>().ToList();
                data.Position += batch.Count;
                return batch;
            }
        }

        /// <summary>
        /// The monitored objects in business-view groups (monitor.BusinessViewGroups), each with its group, the
        /// group's category (monitor.BusinessView) and its object id in the reporter (reporter.ReporterMonitorMapping).
        /// </summary>
        private static async Task<List<BusinessViewItem>> PrepareBusinessView()
        {
            // A group's category is the first parent entity whose type is a
            // BusinessViewCategoryType value.
            var categoryTypes = Enum.GetValues<BusinessViewCategoryType>().Select(t => (short)t).ToArray();
            await using var context = new ReporterDbContext();
            // Members whose entity has a delete time are left out.
            var members = await context.BusinessViewGroups.AsNoTracking()
                .Where(m => m.Entity.DeleteTime == null)
                .Select(m => new { m.EntityId, m.Entity.Type, m.GroupId })
                .ToListAsync();
            var groupIds = members.Select(m => m.GroupId).Distinct().ToList();
            var groups = await context.Entity.AsNoTracking().Where(e => groupIds.Contains(e.Id))
                .Select(e => new
                {
                    e.Id,
                    e.Name,
                    Category = e.BusinessViewById.Where(b => categoryTypes.Contains(b.Parent.Type)).Select(b => new { b.Parent.Id, b.Parent.Name }).FirstOrDefault()
                })
                .ToDictionaryAsync(g => g.Id);
            var entityIds = members.Select(m => m.EntityId).Distinct().ToList();
            // A monitor object with several mappings takes the first one. An unmapped object gets
            // the type's default.
            var reporterIds = (await context.ReporterMonitorMappings.AsNoTracking().Where(m => entityIds.Contains(m.MonitorObjectId)).ToListAsync())
                .GroupBy(m => m.MonitorObjectId).ToDictionary(g => g.Key, g => g.First().ReporterObjectId);

            // Members whose group entity was not found are dropped. A group without a category
            // gets a null title and id 0.
            return members.Where(m => groups.ContainsKey(m.GroupId)).Select(m => new BusinessViewItem
            {
                MonitorEntityId = m.EntityId,
                ReporterObjectId = reporterIds.GetValueOrDefault(m.EntityId),
                ObjectTypeId = m.Type,
                GroupTitle = groups[m.GroupId].Name,
                CategoryTitle = groups[m.GroupId].Category?.Name,
                CategoryId = (int)(groups[m.GroupId].Category?.Id ?? 0)
            }).ToList();
        }

        /// <summary>
        /// Every chain's tree of the last collection as the user sees it (reporter.GetUITree), flattened: each
        /// object with its parent, its depth, the paths of ids and of types from its root, its root and the
        /// vCenter it is under.
        /// </summary>
        private static async Task<List<VITreeItem>> PrepareViTree(int userId)
        {
            await using var context = new ReporterDbContext();
            var sid = await context.CommonUsers.AsNoTracking().Where(u => u.Id == userId).Select(u => u.Sid).FirstOrDefaultAsync();
            // The highest dbwriter session id stands for the last collection; it is null when
            // there is none.
            var sessionId = await context.DbwriterSessions.AsNoTracking().MaxAsync(s => (int?)s.Id);
            var chains = await context.Chains.AsNoTracking().Select(c => c.ChainId).Distinct().OrderBy(c => c).ToListAsync();
            // A reporter object with several mappings takes the first monitor id.
            var mapping = (await context.ReporterMonitorMappings.AsNoTracking().ToListAsync())
                .GroupBy(m => m.ReporterObjectId).ToDictionary(g => g.Key, g => g.First().MonitorObjectId);

            var result = new List<VITreeItem>();
            foreach (var chainId in chains)
            {
                // Nodes that repeat an id are reduced to the first one.
                var nodes = (await context.GetViTreeEntities(chainId, sessionId, sid, null, CancellationToken.None))
                    .GroupBy(n => n.Id).ToDictionary(g => g.Key, g => g.First());
                foreach (var node in nodes.Values)
                {
                    var path = new List<Entities.KeylessRawModels.ViTreeEntity> { node };
                    // The walk goes up to the root. It stops at a parent outside this chain or at
                    // one already on the path, so a loop in ParentId cannot hang. E.g. VC 1, DC 5,
                    // host 9 gives the path "1/5/9", level 2 and root 1.
                    for (var parent = nodes.GetValueOrDefault(node.ParentId); parent != null && !path.Contains(parent); parent = nodes.GetValueOrDefault(parent.ParentId))
                    {
                        path.Insert(0, parent);
                    }

                    // A parent outside the chain gives ParentTypeId 0, while ParentObjectId keeps
                    // the id.
                    var parentNode = nodes.GetValueOrDefault(node.ParentId);
                    // VcRootId is the nearest VC on the path, which may be the node itself; it is
                    // null when there is none.
                    result.Add(new VITreeItem
                    {
                        MonitorEntityId = mapping.TryGetValue(node.Id, out var entityId) ? entityId : null,
                        ReporterObjectId = node.Id,
                        ObjectTypeId = node.ObjectType,
                        ParentObjectId = node.ParentId,
                        ParentTypeId = parentNode?.ObjectType ?? 0,
                        TreeLevel = (short)(path.Count - 1),
                        ObjectPath = string.Join("/", path.Select(p => p.Id)),
                        TypePath = string.Join("/", path.Select(p => p.ObjectType)),
                        RootId = path[0].Id,
                        VcRootId = path.LastOrDefault(p => p.ObjectType == (byte)VIObjectType.VC)?.Id
                    });
                }
            }

            return result;
        }

        /// <summary>The repositories' cost multipliers as the billing settings list them, for all repositories.</summary>
        private static async Task<List<RepositoryMultiplierItem>> PrepareRepositoryMultipliers()
        {
            await using var context = new ReporterDbContext();
            return (await context.RepositoryCostMultiplierQuery(null, CancellationToken.None))
                .Select(r => new RepositoryMultiplierItem
                {
                    ObjectId = r.RepositoryId,
                    Factor = r.Factor,
                    UseGeneralFactor = r.UseGeneralFactor,
                    CountArchiveCapacityTiers = r.CountArchiveCapacityTiers
                }).ToList();
        }

        /// <summary>
        /// Position changes only under the lock on this instance.
        /// </summary>
        private sealed class PreparedData(Task<IReadOnlyList<object>> items)
        {
            public Guid Id { get; } = Guid.NewGuid();
            public Task<IReadOnlyList<object>> Items { get; } = items;
            public int Position { get; set; }
        }
    }
}
