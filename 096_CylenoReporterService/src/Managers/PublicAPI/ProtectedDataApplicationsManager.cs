/*
 * Builds a paged list of protected applications by reading backup servers, plugins, their database
 * entities and session tasks from the reporter database. Servers are narrowed by license
 * behaviour, each plugin key is mapped to its database uids, and parent databases are replaced by
 * their child entities. The databases are then split into processed and not-processed sets using
 * successful or completed session tasks. Latest processing times per plugin are computed in memory
 * and, with those sets, passed to CreateProtectedApplicationInfo for each plugin before filtering
 * and paging.
 */
using System.Data;
using Microsoft.EntityFrameworkCore;
using MelneRio.Enums;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Applications;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class ProtectedDataApplicationsManager : IProtectedDataApplicationsManager
{
    /// <summary>
    /// query defaults to null and is passed unchanged to ToPageWithSelectAsync at the end.
    /// </summary>
    public async Task<IPage<ProtectedApplicationInfo, object>> GetAllApplicationsAsync(
        SortAndFindQuery query = null)
    {
        // Anonymous-type holder for intermediate sets: every field starts as default and is filled
        // by a later with expression, so a step must run after the one that sets the field it
        // reads.
        var context = new
        {
            pluginUids = default(HashSet<Guid?>),
            compatibleServers = default(long[]),
            databasesByPlugin = default(Dictionary<string, HashSet<Guid>>),
            draftProtectedDatabases = default(HashSet<Guid>),
            protectedDatabases = default(HashSet<Guid>),
            processedDatabaseUids = default(HashSet<Guid>),
            lastProcessingTimesByPlugin = default(Dictionary<string, DateTime?>),
            notProcessedDatabaseUidsHashSet = default(HashSet<Guid>)
        };
        await using var dbContext = new ReporterDbContext();
        // Every read below runs inside this read-uncommitted transaction, so rows from uncommitted
        // concurrent transactions may be seen; the transaction and context are disposed when the
        // method returns.
        await using var transaction = await dbContext.Database.BeginTransactionAsync(IsolationLevel.ReadUncommitted);

        // Only servers whose license behaviour is in NonVmsOnlyLicenseSet are kept, and their ids
        // restrict the link query that follows.
        context = context with
        {
            compatibleServers = await dbContext.BpBackupServers
                                    .Where(s => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(s.LicenseBehaviour))
                                    .Select(s => s.Id).ToArrayAsync()
        };

        // The query is only composed here and runs when it is materialised on the next statement;
        // deleted links are excluded.
        var allPlugins = dbContext.BpEpPluginToDbEntityLink
            .AsNoTracking()
            .Where(l => l.DeleteTime == null && context.compatibleServers.Contains(l.BpServerId));

        var idListRows = await allPlugins
            .Select(l => new { pluginUid = l.PluginId, serverId = l.BpServerId, databaseUid = l.Uid })
            .ToArrayAsync();

        // Groups database uids under the key GetPluginKey builds from plugin uid and server id;
        // the Value access throws if a link row has no plugin id.
        context = context with
        {
            databasesByPlugin = idListRows.GroupBy(l => GetPluginKey(l.pluginUid!.Value, l.serverId),
                    l => l.databaseUid, (k, g) => new { k, g })
                .ToDictionary(kv => kv.k, kv => kv.g.ToHashSet())
        };
        // Flat set of every linked database uid, used to find child entities by ParentId.
        context = context with
        {
            draftProtectedDatabases = context.databasesByPlugin.Values.SelectMany(db => db).ToHashSet()
        };

        var plugins = dbContext.BpEpPluginDbEntity
            .AsNoTracking()
            .Where(db => context.draftProtectedDatabases.Contains(db.ParentId.Value));
        var hybridStageDbIdPairs = await plugins
            .Select(db => new { databaseUid = db.Uid, parentUid = db.ParentId.Value })
            .ToArrayAsync();

        // Maps each parent uid to the set of child entity uids found under it.
        var hierarchy = hybridStageDbIdPairs.GroupBy(db => db.parentUid, db => db.databaseUid,
                (k, g) => new { k, g })
            .ToDictionary(kv => kv.k, kv => kv.g.ToHashSet());

        // Each set is changed in place, so databasesByPlugin ends up holding children instead of
        // their parents. Example: {A, B} with A -> {A1, A2} becomes {B, A1, A2}; children are not
        // looked up again, so only one level is expanded.
        foreach (var plugKv in context.databasesByPlugin.Values)
        {
            // Sets containing no parent that has children stay as they are.
            if (!plugKv.Overlaps(hierarchy.Keys))
                continue;
            // Parents that belong to this plugin and have children are removed first, then their
            // children are added.
            var usedParents = hierarchy.Keys.ToHashSet();
            usedParents.IntersectWith(plugKv);
            plugKv.ExceptWith(usedParents);
            foreach (var parent in usedParents)
                plugKv.UnionWith(hierarchy[parent]);
        }

        context = context with
        {
            pluginUids = idListRows.Select(l => l.pluginUid).ToHashSet()
        };

        var pluginsWithPlatform = dbContext.BpEpPlugin.AsNoTracking()
            .Where(p => context.pluginUids.Contains(p.Uid));

        // Loads each plugin's host name, platform and the protection groups reached through its
        // agent-to-group link.
        var pluginDbIdMap = await pluginsWithPlatform.Select(p => new
        {
            pluginUid = p.Uid,
            serverId = p.BpServerId,
            name = p.HostName,
            pluginPlatformUid = p.PluginPlatformId,
            protectionGroups = p.BpAgentToProtectedGroup!.BpProtectedComputersGroups!
                .Select(g => new { groupUid = g.Uid, groupName = g.Name })
        }).ToArrayAsync();

        // Recomputed after the expansion, so it holds child uids rather than the replaced parents.
        context = context with
        {
            protectedDatabases = context.databasesByPlugin.Values.SelectMany(db => db).ToHashSet()
        };

        // A database counts as processed when it is not deleted and has a non-deleted task with
        // status Success or Completed whose job has a child job that owns backups.
        var dbUidsWithBackupsOfOnly56JobSessions = dbContext.BpEpPluginDbEntity.AsNoTracking()
            .Include(db => db.BpSessionTasks)
            .ThenInclude(task => task.BpJobSession)
            .ThenInclude(session => session.BpJob)
            .ThenInclude(job => job.BpChildJobs)
            .ThenInclude(cj => cj.Job)
            .ThenInclude(job => job.BpBackups)
            .Where(db => context.protectedDatabases.Contains(db.Uid) && db.DeleteTime == null &&
                         db.BpSessionTasks!.Any(task =>
                             task.DeleteTime == null && (task.Status == (short)SessionTaskStatusType.Success ||
                                                         task.Status ==
                                                         (short)SessionTaskStatusType.Completed) &&
                             task.BpJobSession!.BpJob.BpChildJobs.Any(cj => cj.Job.BpBackups.Any())));

        // The last processed time is the StartTime of the latest non-deleted Success or Completed
        // task; the filter above ensures such a task exists for every row.
        var dbUidsWithBackupsOfOnly56JobSessions1 = dbUidsWithBackupsOfOnly56JobSessions.Select(db => new
        {
            databaseUid = db.Uid,
            lastProcessedTime = db.BpSessionTasks!
                .Where(task => task.DeleteTime == null && (task.Status == (short)SessionTaskStatusType.Success ||
                                                           task.Status == (short)SessionTaskStatusType.Completed))
                .OrderByDescending(task => task.StartTime).FirstOrDefault()!.StartTime!.Value
        })
        .Distinct();

        var dataUidRows = await dbUidsWithBackupsOfOnly56JobSessions1.ToArrayAsync();

        context = context with { processedDatabaseUids = dataUidRows.Select(db => db.databaseUid).ToHashSet()};

        // Not-processed databases are protected, non-deleted ones with at least one session task
        // of any status that are absent from the processed set; databases with no tasks fall in
        // neither set.
        var unprocessedDatabases = dbContext.BpEpPluginDbEntity.AsNoTracking()
            .Include(db => db.BpSessionTasks)
            .Where(db => context.protectedDatabases.Contains(db.Uid) && db.DeleteTime == null && db.BpSessionTasks.Any() &&
                         !context.processedDatabaseUids.Contains(db.Uid)).Select(db => db.Uid).Distinct();

        var notProcessedUidRows = await unprocessedDatabases.ToArrayAsync();

        // Each uid yields a single time, so rows are unique per uid; ToDictionary throws on a
        // duplicate key.
        var lastProcessedTimesDictionary = dataUidRows
            .ToDictionary(kv => kv.databaseUid, kv => kv.lastProcessedTime);
        
        // Every plugin key starts at null, which stays when none of its databases was processed.
        var lastProcessedTimes = context.databasesByPlugin.Keys
            .ToDictionary(kv => kv, kv => (DateTime?)null);
        
        // Keeps the latest time per plugin key. Example: databases processed at 10:00 and 12:00
        // give 12:00, and a database with no processed time is skipped.
        foreach (var databasePlugin in context.databasesByPlugin)
        {
            foreach (var databaseUid in context.databasesByPlugin[databasePlugin.Key])
            {
                if (!lastProcessedTimesDictionary.TryGetValue(databaseUid, out var time))
                    continue;
                if (lastProcessedTimes[databasePlugin.Key] != null &&
                    time <= lastProcessedTimes[databasePlugin.Key]) continue;
                lastProcessedTimes[databasePlugin.Key] = time;
            }
        }
        
        context = context with { lastProcessingTimesByPlugin = lastProcessedTimes};
        context = context with { notProcessedDatabaseUidsHashSet = notProcessedUidRows.ToHashSet() };

        // Plugins with no processed database are dropped; AsQueryable wraps the in-memory sequence
        // so the paging extension can run over it.
        var result = pluginDbIdMap.Select(plugin => CreateProtectedApplicationInfo(
                plugin.pluginUid, plugin.serverId, plugin.name, plugin.pluginPlatformUid,
                plugin.protectionGroups.Select(g => (g.groupUid, g.groupName)),
                context.databasesByPlugin, context.lastProcessingTimesByPlugin,
                context.processedDatabaseUids, context.notProcessedDatabaseUidsHashSet))
            .Where(result => result.ProcessedDatabases > 0).AsQueryable();
        // Result blocks until the paging task completes instead of awaiting it.
        return result
            .ToPageWithSelectAsync(query).Result;
    }
}
