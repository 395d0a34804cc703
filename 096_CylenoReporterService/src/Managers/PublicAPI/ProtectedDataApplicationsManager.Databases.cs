using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Applications;
using Cyleno.Reporter.Shared.Infos.PublicAPI.BackupAgent;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Applications;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// What the application pieces call (the plug-in key, the application item) and the members of
/// IProtectedDataApplicationsManager that no piece holds: the first version's database backups, from the database backups' view
/// (RestProtectedDataDatabaseBackups) of backup servers whose licence behaviour is in the non-VMs-only set.
/// </summary>
public partial class ProtectedDataApplicationsManager
{
    /// <summary>A plug-in on one backup server: the same plug-in on two servers is two applications.</summary>
    private static string GetPluginKey(Guid pluginUid, long? backupServerId) => $"{pluginUid:N}/{backupServerId}";

    private static ProtectedApplicationInfo CreateProtectedApplicationInfo(Guid? pluginUid, long? serverId, string name, Guid? pluginPlatformUid,
        IEnumerable<(Guid groupUid, string groupName)> protectionGroups, Dictionary<string, HashSet<Guid>> databasesByPlugin,
        Dictionary<string, DateTime?> lastProcessingTimesByPlugin, HashSet<Guid> processedDatabaseUids, HashSet<Guid> notProcessedDatabaseUids)
    {
        // The key has to be built as GetPluginKey builds it where the dictionaries are filled.
        // Otherwise both lookups miss, giving zero counts and a null date.
        var key = GetPluginKey(pluginUid ?? Guid.Empty, serverId);
        // A plug-in with no entry counts no databases rather than throwing.
        var databases = databasesByPlugin.GetValueOrDefault(key) ?? [];
        var platform = TypeMappingHelper.CalculateApplicationPlatform(pluginPlatformUid);
        // Here each count needs the database in its own set. A database in neither set is counted
        // in neither, so the two counts may sum to less than the plug-in's databases.
        return new ProtectedApplicationInfo
        {
            ApplicationUidInVbr = pluginUid,
            BackupServerId = serverId,
            Name = name,
            Platform = ToApplicationPlatform(platform),
            ProcessedDatabases = databases.Count(processedDatabaseUids.Contains),
            NotProcessedDatabases = databases.Count(notProcessedDatabaseUids.Contains),
            ProtectionGroups = protectionGroups.Select(g => new ProtectionGroup { GroupUid = g.groupUid, GroupName = g.groupName }).ToList(),
            LastProtectedDate = lastProcessingTimesByPlugin.GetValueOrDefault(key),
        };
    }

    /// <summary>The second version: a plug-in's databases that are not unprocessed count as processed.</summary>
    private static ProtectedApplicationInfo2 CreateProtectedApplicationInfo(Guid? pluginUid, long? serverId, string serverName, string name, Guid? pluginPlatformUid,
        IEnumerable<(Guid groupUid, string groupName)> protectionGroups, Dictionary<string, HashSet<Guid>> databasesByPlugin,
        Dictionary<string, DateTime?> lastProcessingTimesByPlugin, HashSet<Guid> notProcessedDatabaseUids)
    {
        var key = GetPluginKey(pluginUid ?? Guid.Empty, serverId);
        var databases = databasesByPlugin.GetValueOrDefault(key) ?? [];
        // Counted once and subtracted, so any database of the plug-in outside the not-processed
        // set counts as processed. For example, 5 databases with 2 not processed give 3 processed
        // and 2 not processed.
        var notProcessed = databases.Count(notProcessedDatabaseUids.Contains);
        return new ProtectedApplicationInfo2
        {
            ApplicationUidInVbr = pluginUid,
            BackupServerId = serverId,
            BackupServerName = serverName,
            Name = name,
            Platform = TypeMappingHelper.CalculateApplicationPlatform(pluginPlatformUid),
            ProcessedDatabases = databases.Count - notProcessed,
            NotProcessedDatabases = notProcessed,
            ProtectionGroups = protectionGroups.Select(g => new ProtectionGroup { GroupUid = g.groupUid, GroupName = g.groupName }).ToList(),
            LastProtectedDate = lastProcessingTimesByPlugin.GetValueOrDefault(key),
        };
    }

    /// <summary>The first version's platforms are the second's first five.</summary>
    private static ApplicationPlatform ToApplicationPlatform(ProtectedApplicationPlatform platform) =>
        Enum.IsDefined((ApplicationPlatform)(int)platform) ? (ApplicationPlatform)(int)platform : ApplicationPlatform.Unknown;

    /// <summary>
    /// A null application uid turns off the application filter.
    /// </summary>
    public Task<IPage<ProtectedDatabaseBackupInfo, object>> GetAllDatabaseBackupsAsync(SortAndFindQuery query = null) => GetDatabaseBackupsAsync(null, query);

    public async Task<IPage<ProtectedDatabaseBackupInfo, object>> GetDatabaseBackupsByApplicationAsync(Guid applicationUidInVbr, SortAndFindQuery query = null)
    {
        // The check runs on its own context, which is disposed before the listing opens another.
        // An unknown application throws before any backup is read.
        await using (var context = new ReporterDbContext())
            await CheckOrThrowHelper.CheckApplicationOrTrow(context, applicationUidInVbr);
        return await GetDatabaseBackupsAsync(applicationUidInVbr, query);
    }

    private static async Task<IPage<ProtectedDatabaseBackupInfo, object>> GetDatabaseBackupsAsync(Guid? applicationUid, SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();
        // Rows are loaded before mapping, so sorting, finding and paging run in memory over every
        // matching backup. Session tasks are the sum of the three counts: 4 successful, 1 failed
        // and 2 with warnings give 7. A negative repository id means no repository.
        return await (await DatabaseBackups(context, applicationUid)).Select(b => new ProtectedDatabaseBackupInfo
            {
                BackupUid = b.BackupUid,
                DatabaseUidInVbr = b.DbUid,
                DatabaseName = b.DbName,
                ApplicationUidInVbr = b.AppUid,
                ApplicationName = b.AppName,
                ApplicationPlatform = ToApplicationPlatform(TypeMappingHelper.CalculateApplicationPlatform(b.AppPlatform)),
                BackupServerId = b.BackupServerId,
                JobUid = b.JobUid,
                JobName = b.JobName,
                SessionTasks = b.SuccessTaskCount + b.FailedTaskCount + b.WarningTaskCount,
                SuccessSessionTasks = b.SuccessTaskCount,
                FailedSessionTasks = b.FailedTaskCount,
                WarningSessiontasks = b.WarningTaskCount,
                LastDatabaseProtectionDate = b.LastProtectedDate,
                LastLogProtectionDate = b.LastLogProtectedDate,
                Repository = b.RepositoryId < 0 ? null : new ProtectedDataRepositoryInfo
                {
                    Name = b.RepositoryName,
                    Type = VbrManager.CalculateBackupRepositoryType(b.RepositoryType),
                    RepositoryId = b.RepositoryId,
                    RepositoryUidInVbr = b.RepositoryUid,
                },
            })
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }

    /// <summary>The database backups on licensed servers, of all applications or of one.</summary>
    private static async Task<List<RestProtectedDataDatabaseBackups>> DatabaseBackups(ReporterDbContext context, Guid? applicationUid)
    {
        // Server ids are read first and cast to long? so that Contains takes the view's
        // BackupServerId and becomes an IN list. With no licensed server, no backup is returned.
        var licensedServers = await context.BpBackupServers.AsNoTracking()
            .Where(s => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(s.LicenseBehaviour))
            .Select(s => (long?)s.Id)
            .ToArrayAsync();
        return await context.RestProtectedDataDatabaseBackups.AsNoTracking()
            .Where(b => licensedServers.Contains(b.BackupServerId))
            .Where(b => applicationUid == null || b.AppUid == applicationUid)
            .ToListAsync();
    }
}
