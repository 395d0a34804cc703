using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.BackupAgent;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Computer;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// The computers that backup agents protect (no file of the tree holds this class), read as the protected VM
/// manager reads VMs: the agents of the backup servers whose licence behaviour is in the non-VMs-only set that have
/// a backup in the protected computers' view (RestProtectedComputers, one row a backup), and their restore points
/// (RestRestorePointsComputers). A computer no such backup names is not found.
/// </summary>
public class ProtectedDataComputersManager : IProtectedDataComputersManager
{
    /// <summary>
    /// LastProtectedDate matches backups on both uid and server, so another server's backup of the
    /// same uid does not count. A null OS platform reads as Unknown and a null licence as operation
    /// mode 0; other numbers are cast as they stand.
    /// </summary>
    public async Task<IPage<ProtectedComputerInfo, object>> GetProtectedComputersAsync(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();
        return await ProtectedAgents(context)
            .Select(agent => new ProtectedComputerInfo
            {
                ComputerId = agent.Id,
                ComputerUidInVbr = agent.Uid,
                BackupServerId = agent.BpServerId,
                ProtectionGroups = agent.BpAgentToProtectedGroup.BpProtectedComputersGroups.Select(group => new ProtectionGroup { GroupUid = group.Uid, GroupName = group.Name }),
                Name = agent.DisplayName,
                IpAddresses = SplitAddresses(agent.IpAddresses),
                Platform = (ComputerPlatform)(agent.OsPlatform ?? (int)ComputerPlatform.Unknown),
                OperationMode = (ComputerOperationMode)(agent.License ?? 0),
                LastProtectedDate = context.ProtectedComputersView
                    .Where(backup => backup.ComputerUidInVbr == agent.Uid && backup.BackupServerId == agent.BpServerId)
                    .Max(backup => backup.LastProtectedDate),
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Unlike the first version, the platform goes through ToProtectedComputerPlatform, so a number
    /// it does not list becomes Unknown.
    /// </summary>
    public async Task<IPage<ProtectedComputerInfo2, object>> GetProtectedComputersAsync2(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();
        return await ProtectedAgents(context)
            .Select(agent => new ProtectedComputerInfo2
            {
                ComputerId = agent.Id,
                ComputerUidInVbr = agent.Uid,
                BackupServerId = agent.BpServerId,
                BackupServerName = agent.BpBackupServer.BackupServerAsEntity.Name,
                ProtectionGroups = agent.BpAgentToProtectedGroup.BpProtectedComputersGroups.Select(group => new ProtectionGroup { GroupUid = group.Uid, GroupName = group.Name }),
                Name = agent.DisplayName,
                IpAddresses = SplitAddresses(agent.IpAddresses),
                Platform = ToProtectedComputerPlatform(agent.OsPlatform),
                OperationMode = (ProtectedComputerOperationMode)(agent.License ?? 0),
                LastProtectedDate = context.ProtectedComputersView
                    .Where(backup => backup.ComputerUidInVbr == agent.Uid && backup.BackupServerId == agent.BpServerId)
                    .Max(backup => backup.LastProtectedDate),
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// A null computer uid turns off the computer filter.
    /// </summary>
    public Task<IPage<ProtectedComputerBackupInfo, object>> GetAllProtectedComputerBackupsAsync(SortAndFindQuery query = null) => GetBackupsAsync(null, query);

    /// <summary>
    /// The check comes first so that an unknown computer throws ObjectNotFoundException instead of
    /// returning an empty page.
    /// </summary>
    public async Task<IPage<ProtectedComputerBackupInfo, object>> GetProtectedComputerBackupsAsync(Guid computerUid, SortAndFindQuery query = null)
    {
        await CheckComputerOrThrow(computerUid);
        return await GetBackupsAsync(computerUid, query);
    }

    /// <summary>
    /// The first version takes the second's job-type number by cast, so AgentBackupJobType and
    /// AgentBackupJobType2 have to keep the same numbers. Rows are loaded before mapping, so paging
    /// runs in memory over all matching backups. Null restore points read as 0, and a negative
    /// repository id gives no repository.
    /// </summary>
    private static async Task<IPage<ProtectedComputerBackupInfo, object>> GetBackupsAsync(Guid? computerUid, SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();
        return await (await Backups(context, computerUid)).Select(x => new ProtectedComputerBackupInfo
            {
                BackupUid = x.Backup.BackupUid,
                Name = x.Backup.Name,
                ComputerUidInVbr = x.Backup.ComputerUidInVbr,
                JobUid = x.Backup.JobUid,
                JobName = x.Backup.JobName,
                JobType = (AgentBackupJobType)ToAgentBackupJobType(x.Backup.JobType),
                UsedSourceSizeBytes = x.Backup.UsedSourceSizeBytes,
                ProvisionedSourceSizeBytes = x.Backup.ProvisionedSourceSizeBytes,
                TotalRestorePointSizeBytes = x.Backup.TotalRestorePointSizeBytes,
                LatestRestorePointSizeBytes = x.Backup.LatestRestorePointSizeBytes,
                RestorePoints = x.Backup.RestorePoints ?? 0,
                LastProtectedDate = x.Backup.LastProtectedDate,
                BackupServerId = x.Backup.BackupServerId,
                Repository = x.Backup.RepositoryId < 0 ? null : new ProtectedDataRepositoryInfo
                {
                    Name = x.Backup.RepositoryName,
                    Type = VbrManager.CalculateBackupRepositoryType(x.Backup.RepositoryType),
                    RepositoryId = x.Backup.RepositoryId,
                    RepositoryUidInVbr = x.Backup.RepositoryUidInVbr,
                },
            })
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }

    public Task<IPage<ProtectedComputerBackupInfo2, object>> GetAllProtectedComputerBackupsAsync2(SortAndFindQuery query = null) => GetBackups2Async(null, query);

    public async Task<IPage<ProtectedComputerBackupInfo2, object>> GetProtectedComputerBackupsAsync2(Guid computerUid, SortAndFindQuery query = null)
    {
        await CheckComputerOrThrow(computerUid);
        return await GetBackups2Async(computerUid, query);
    }

    private static async Task<IPage<ProtectedComputerBackupInfo2, object>> GetBackups2Async(Guid? computerUid, SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();
        // This is the same mapping as the first version, plus the server name, with Repository
        // shapes and types of the second version.
        return await (await Backups(context, computerUid)).Select(x => new ProtectedComputerBackupInfo2
            {
                BackupUid = x.Backup.BackupUid,
                Name = x.Backup.Name,
                ComputerUidInVbr = x.Backup.ComputerUidInVbr,
                JobUid = x.Backup.JobUid,
                JobName = x.Backup.JobName,
                JobType = ToAgentBackupJobType(x.Backup.JobType),
                UsedSourceSizeBytes = x.Backup.UsedSourceSizeBytes,
                ProvisionedSourceSizeBytes = x.Backup.ProvisionedSourceSizeBytes,
                TotalRestorePointSizeBytes = x.Backup.TotalRestorePointSizeBytes,
                LatestRestorePointSizeBytes = x.Backup.LatestRestorePointSizeBytes,
                RestorePoints = x.Backup.RestorePoints ?? 0,
                LastProtectedDate = x.Backup.LastProtectedDate,
                BackupServerId = x.Backup.BackupServerId,
                BackupServerName = x.ServerName,
                Repository = x.Backup.RepositoryId < 0 ? null : new ProtectedDataRepositoryInfo2
                {
                    Name = x.Backup.RepositoryName,
                    Type = VbrManager.CalculateBackupRepositoryType2(x.Backup.RepositoryType),
                    RepositoryId = x.Backup.RepositoryId,
                    RepositoryUidInVbr = x.Backup.RepositoryUidInVbr,
                },
            })
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Points are filtered by computer uid and licence only, not by server, so one uid on two
    /// licensed servers returns the points of both.
    /// </summary>
    public async Task<IPage<ProtectedComputerBackupRestorePointInfo, object>> GetProtectedComputerBackupRestorePointsAsync(Guid computerUid, SortAndFindQuery query = null)
    {
        await CheckComputerOrThrow(computerUid);
        await using var context = new ReporterDbContext();
        return await RestorePoints(context, computerUid)
            .Select(point => new ProtectedComputerBackupRestorePointInfo
            {
                RestorePointUid = point.RestorePointUid,
                ComputerUidInVbr = point.ComputerUidInVbr,
                BackupUid = point.BackupUid,
                JobUid = point.JobUid,
                RepositoryUid = point.RepositoryUid,
                SizeBytes = point.SizeBytes,
                SourceSizeBytes = point.SourceSizeBytes,
                OriginalSizeBytes = point.UsedSourceSizeBytes,
                BackupCreationDate = point.BackupCreationDate,
                IsIncremental = point.IsIncremental,
                ImmutableTill = point.ImmutableTill,
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// JobName is a subquery per point. A job uid with no job row gives null, and of several
    /// matching jobs the first is taken.
    /// </summary>
    public async Task<IPage<ProtectedComputerBackupRestorePointInfo2, object>> GetProtectedComputerBackupRestorePointsAsync2(Guid computerUid, SortAndFindQuery query = null)
    {
        await CheckComputerOrThrow(computerUid);
        await using var context = new ReporterDbContext();
        return await RestorePoints(context, computerUid)
            .Select(point => new ProtectedComputerBackupRestorePointInfo2
            {
                RestorePointUid = point.RestorePointUid,
                ComputerUidInVbr = point.ComputerUidInVbr,
                BackupUid = point.BackupUid,
                JobUid = point.JobUid,
                JobName = context.BpJob.Where(job => job.Uid == point.JobUid).Select(job => job.Name).FirstOrDefault(),
                RepositoryUid = point.RepositoryUid,
                SizeBytes = point.SizeBytes,
                SourceSizeBytes = point.SourceSizeBytes,
                OriginalSizeBytes = point.UsedSourceSizeBytes,
                BackupCreationDate = point.BackupCreationDate,
                IsIncremental = point.IsIncremental,
                ImmutableTill = point.ImmutableTill,
                FileCreationTime = point.CreationTime,
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Only agents on licensed servers that have a backup in the view on their own server are kept.
    /// An agent without one is neither listed nor found.
    /// </summary>
    private static IQueryable<BpAgent> ProtectedAgents(ReporterDbContext context) =>
        context.BpAgents.AsNoTracking()
            .Where(agent => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(agent.BpBackupServer.LicenseBehaviour))
            .Where(agent => context.ProtectedComputersView.Any(backup => backup.ComputerUidInVbr == agent.Uid && backup.BackupServerId == agent.BpServerId));

    /// <summary>
    /// The tuples are built after ToListAsync because an expression tree cannot hold a tuple
    /// literal. The query carries an anonymous type instead.
    /// </summary>
    private static async Task<List<(ProtectedComputer Backup, string ServerName)>> Backups(ReporterDbContext context, Guid? computerUid) =>
        (await context.ProtectedComputersView.AsNoTracking()
            .Where(backup => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(backup.BackupServer.LicenseBehaviour))
            .Where(backup => computerUid == null || backup.ComputerUidInVbr == computerUid)
            .Select(backup => new { Backup = backup, backup.BackupServer.BackupServerAsEntity.Name })
            .ToListAsync())
        .Select(x => (x.Backup, x.Name)).ToList();

    private static IQueryable<RestRestorePointsComputers> RestorePoints(ReporterDbContext context, Guid computerUid) =>
        context.RestRestorePointsComputers.AsNoTracking()
            .Where(point => point.ComputerUidInVbr == computerUid)
            .Where(point => VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(point.LicenseBehaviour));

    /// <summary>
    /// A backup on any licensed server is enough. The check opens its own context, so it runs and
    /// is disposed before the listing's context is made.
    /// </summary>
    private static async Task CheckComputerOrThrow(Guid computerUid)
    {
        await using var context = new ReporterDbContext();
        if (!await context.ProtectedComputersView.AnyAsync(backup => backup.ComputerUidInVbr == computerUid
                && VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(backup.BackupServer.LicenseBehaviour)))
            throw new ObjectNotFoundException(typeof(ProtectedComputerInfo), computerUid);
    }

    /// <summary>
    /// Entries are split on ';' with empty ones dropped, so "a;;b;" gives a and b. Null gives an
    /// empty list.
    /// </summary>
    private static IEnumerable<string> SplitAddresses(string addresses) =>
        addresses?.Split(';', StringSplitOptions.RemoveEmptyEntries) ?? [];

    /// <summary>The agent's OS platform (ComputerPlatform's numbers) in the second version's numbering.</summary>
    private static ProtectedComputerPlatform ToProtectedComputerPlatform(int? osPlatform) => (ComputerPlatform?)osPlatform switch
    {
        ComputerPlatform.MicrosoftWindows => ProtectedComputerPlatform.MicrosoftWindows,
        ComputerPlatform.Linux => ProtectedComputerPlatform.Linux,
        ComputerPlatform.Custom => ProtectedComputerPlatform.Custom,
        ComputerPlatform.IbmAix => ProtectedComputerPlatform.IbmAix,
        ComputerPlatform.OracleSolaris => ProtectedComputerPlatform.OracleSolaris,
        ComputerPlatform.Unix => ProtectedComputerPlatform.Unix,
        ComputerPlatform.MacOs => ProtectedComputerPlatform.MacOs,
        _ => ProtectedComputerPlatform.Unknown
    };

    /// <summary>The backup's job type: 1 an agent backup (as the protected VM list reads it), 8 a backup copy.</summary>
    private static AgentBackupJobType2 ToAgentBackupJobType(int? jobType) => jobType switch
    {
        1 => AgentBackupJobType2.Backup,
        8 => AgentBackupJobType2.BackupCopy,
        _ => AgentBackupJobType2.Unknown
    };
}
