using System.Data;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Entities.Monitor.Backup;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Applications;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Backup;
using Cyleno.Reporter.Shared.Infos.PublicAPI.BackupAgent;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// The helpers that the VBR pieces call and the members of IVbrManager that no built piece holds, read from the
/// monitor's backup-server tables as the pieces read theirs: live objects only (no DeleteTime) on backup servers whose
/// licence behaviour is in AnyLicenseSet; repository kinds by the backup server's own numbering (InternalRepositoryType).
/// </summary>
public partial class VbrManager
{
    /// <summary>
    /// Both the backup server's own archive kinds and the external archive kinds. This set alone
    /// splits scale-out extents between GetArchiveTiersAsync and GetCapacityTiersAsync. Adding a
    /// kind here moves its extents from the capacity list to the archive list.
    /// </summary>
    private static readonly int[] ArchiveTierTypes =
    [
        (int)InternalRepositoryType.AmazonS3Glacier, (int)InternalRepositoryType.AzureArchiveBlob, (int)InternalRepositoryType.AmazonS3GlacierExternal,
        (int)InternalRepositoryType.GoogleArchiveStorageExternal, (int)InternalRepositoryType.AzureArchiveStorageExternal
    ];

    /// <summary>The proxies that are listed: their object not deleted, their backup server licensed.</summary>
    private static Expression<Func<BpProxy, bool>> ValidBackupProxyCondition() =>
        proxy => proxy.Entity.DeleteTime == null && VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(proxy.BpBackupServer.LicenseBehaviour);

    /// <summary>
    /// Proxies that pass the listing condition but have no Uid are dropped, so the array holds only
    /// real proxy uids.
    /// </summary>
    private static async Task<Guid[]> GetValidBackupProxyUidsAsync(ReporterDbContext context) =>
        await context.BpProxy.AsNoTracking().Where(ValidBackupProxyCondition()).Where(proxy => proxy.Uid != null).Select(proxy => proxy.Uid.Value).ToArrayAsync();

    /// <summary>The mode a proxy used in the last sessions (GetSuccessfulBackupsProxiesTransportModesAsync).</summary>
    private Task<Dictionary<Guid, BackupProxyTransportMode>> GetValidBackupProxyModesAsync(ReporterDbContext context) =>
        GetSuccessfulBackupsProxiesTransportModesAsync(context);

    /// <summary>The backup server's and the Enterprise Manager's OS type: 0 Windows, 1 Linux.</summary>
    private static BackupPlatformType CalculatePlatformType(int? osType) => osType switch
    {
        0 => BackupPlatformType.Windows,
        1 => BackupPlatformType.Linux,
        _ => BackupPlatformType.Unknown
    };

    /// <summary>An agent on a platform of its own (a platform id) is a custom one, else its OS platform.</summary>
    private static ComputerPlatform GetComputerPlatform(ComputerPlatform osPlatform, Guid? platformId) =>
        platformId != null && platformId != Guid.Empty ? ComputerPlatform.Custom : osPlatform;

    /// <summary>
    /// A backup server's overall best-practice state from its checks: any check not implemented or undetectable
    /// decides it, checks that all passed (or were suppressed) give Passed, no checks NotApplicable.
    /// </summary>
    private static async Task<Dictionary<long, BestPracticeCheckStatus>> GetBestPracticeCheckStatuses(ReporterDbContext context, long[] backupServerIds)
    {
        // One query loads the checks of all requested servers. They are grouped per server in
        // memory below. A null status is read as 0.
        var checks = await context.BpBestPractice.AsNoTracking()
            .Where(check => backupServerIds.Contains(check.BpServerId))
            .Select(check => new { check.BpServerId, Status = (BestPracticeStatus)(check.Status ?? 0) })
            .ToListAsync();
        // Every requested id gets an entry, including servers with no checks. ToDictionary throws
        // on a repeated id, so backupServerIds must be distinct.
        return backupServerIds.ToDictionary(id => id, id =>
        {
            // Only the distinct statuses matter, so ten Passed checks weigh the same as one.
            var statuses = checks.Where(check => check.BpServerId == id).Select(check => check.Status).ToHashSet();
            if (statuses.Count == 0) return BestPracticeCheckStatus.NotApplicable;
            // The order of these tests sets precedence. For example {Passed, UnableToDetect,
            // NotImplemented} gives NotImplemented, and {Passed, UnableToDetect} gives
            // UnableToDetect.
            if (statuses.Contains(BestPracticeStatus.NotImplemented)) return BestPracticeCheckStatus.NotImplemented;
            if (statuses.Contains(BestPracticeStatus.UnableToDetect)) return BestPracticeCheckStatus.UnableToDetect;
            // {Passed, Suppressed} gives Passed. Any other status mixed in gives Other.
            if (statuses.All(s => s is BestPracticeStatus.Passed or BestPracticeStatus.Suppressed)) return BestPracticeCheckStatus.Passed;
            return BestPracticeCheckStatus.Other;
        });
    }

    /// <summary>
    /// Lists undeleted objects that appear in the VBR tree either as a child or as a parent. A
    /// parent that is only ever a parent has no row of its own as a child, so its Parent fields are
    /// null. When an object has several tree rows, the parent fields come from the first one.
    /// </summary>
    public async Task<IPage<VbrObjectRelationsInfo, object>> GetObjectRelationsAsync(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();
        return await context.Entity.AsNoTracking()
            .Where(e => e.DeleteTime == null && (e.VbrTreeById.Any() || e.VbrTreeByParentId.Any()))
            .Select(e => new VbrObjectRelationsInfo
            {
                ObjectId = e.Id,
                ObjectName = e.Name,
                ObjectType = (VbrObjectType)e.Type,
                ParentId = e.VbrTreeById.Select(t => (long?)t.ParentId).FirstOrDefault(),
                ParentName = e.VbrTreeById.Select(t => t.Parent.Name).FirstOrDefault(),
                ParentType = e.VbrTreeById.Select(t => (VbrObjectType?)t.Parent.Type).FirstOrDefault(),
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Only undeleted WAN accelerators on licensed backup servers are listed. A null state is read
    /// as 0.
    /// </summary>
    public async Task<IPage<WanAcceleratorInfo, object>> GetBackupWanAcceleratorsAsync(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();
        return await context.BpWanAccelerator.AsNoTracking()
            .Where(wan => wan.Entity.DeleteTime == null && VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(wan.BpBackupServer.LicenseBehaviour))
            .Select(wan => new WanAcceleratorInfo
            {
                WanAcceleratorId = wan.Id,
                WanAcceleratorUidInVbr = wan.Uid,
                BackupServerId = wan.BpServerId,
                Name = wan.Entity.Name,
                Version = wan.Version,
                CapacityBytes = wan.CapacityBytes,
                UpgradeRequired = wan.OutOfDate,
                State = (WanAcceleratorState)(wan.State ?? 0),
                FreeSpaceBytes = wan.FreeSpaceBytes,
                UsedSpaceBytes = wan.UsedSpaceBytes,
                CachePath = wan.CachePath,
                Streams = wan.ConnectionsCount,
                TrafficPort = wan.TrafficPort,
                HighBandwidthMode = wan.EnablePerformanceMode,
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Only undeleted tape servers on licensed backup servers are listed.
    /// </summary>
    public async Task<IPage<TapeServerInfo, object>> GetBackupTapeServersAsync(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();
        return await context.BpTapeProxy.AsNoTracking()
            .Where(tape => tape.Entity.DeleteTime == null && VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(tape.BpBackupServer.LicenseBehaviour))
            .Select(tape => new TapeServerInfo
            {
                TapeServerId = tape.Id,
                TapeServerUidInVbr = tape.Uid,
                BackupServerId = tape.BpServerId,
                Name = tape.Entity.Name,
                Version = tape.Version,
                UpgradeRequired = tape.OutOfDate,
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>An Enterprise Manager is listed while one of the backup servers attached to it is licensed.</summary>
    public async Task<IPage<EnterpriseManagerServerInfo, object>> GetBackupEnterpriseManagersAsync(SortAndFindQuery query = null)
    {
        // Uses AnyLicenseSet on the attached servers rather than the NotAvailable test in
        // GetEnterpriseManagerServerInfoAsync.
        await using var context = new ReporterDbContext();
        var managers = await context.BpEnterpriseManager.AsNoTracking()
            .Where(em => em.Entity.DeleteTime == null)
            .Where(em => em.BpEmBackupServer.Any(s => s.BpBackupServer != null && VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(s.BpBackupServer.LicenseBehaviour)))
            .Select(em => new
            {
                em.Id,
                BackupServerIds = em.BpEmBackupServer.Where(s => s.BpBackupServer != null).Select(s => s.BpBackupServer.Id).ToList(),
                em.Entity.Name,
                em.Version,
                em.LastErrorText,
                em.ConnectionState,
                em.OsType,
            })
            .ToListAsync();
        // Sorting, finding and paging run over the already loaded list through AsQueryable. Every
        // matching console is read from the database on each call. A null connection state becomes
        // 0.
        return await managers.Select(em => new EnterpriseManagerServerInfo
            {
                EnterpriseManagerServerId = em.Id,
                BackupServerIds = em.BackupServerIds,
                Name = em.Name,
                Version = em.Version,
                ConnectionError = em.LastErrorText,
                ConnectionState = (EnterpriseManagerConnectionState)(em.ConnectionState ?? 0),
                Platform = CalculatePlatformType(em.OsType),
            })
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }

    /// <summary>The simple repositories: every repository but the scale-out ones.</summary>
    public async Task<IPage<BackupRepositoryInfo, object>> GetRegularRepositoriesAsync(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();
        // Scale-out repositories are excluded here and listed by GetScaleOutRepositoriesAsync, so
        // each repository appears in exactly one of the two lists.
        var repositories = await context.BpRepository.AsNoTracking()
            .Where(r => r.Entity.DeleteTime == null && VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(r.BpBackupServer.LicenseBehaviour))
            .Where(r => r.Type != (int)InternalRepositoryType.ExtendableRepository)
            .Select(r => new { Repository = r, r.Entity.Name })
            .ToListAsync();
        // The type mapping and paging run in memory on the loaded rows, so sorting and finding act
        // on the projected fields.
        return await repositories.Select(x => new BackupRepositoryInfo
            {
                RepositoryId = x.Repository.Id,
                RepositoryUidInVbr = x.Repository.Uid,
                BackupServerId = x.Repository.BpServerId,
                Name = x.Name,
                Type = ToRegularRepositoryType(x.Repository.Type),
                CapacityBytes = x.Repository.Capacity,
                FreeSpaceBytes = x.Repository.FreeSpace,
                RunningTasks = x.Repository.CurrentNumConcurrentJob,
                MaxConcurrentTasks = x.Repository.MaxNumberConcurrentJob,
                UpgradeRequired = x.Repository.OutOfDate,
                OutOfSpaceInDays = x.Repository.DaysToDie,
                State = (RepositoryState)(x.Repository.State ?? 0),
                Path = x.Repository.Path,
                OneBackupFilePerVm = x.Repository.OneBackupFilePerVm,
                IsReFs = x.Repository.IsReFsEnabled,
                IsImmutable = x.Repository.IsImmutabilityEnabled,
                ImmutabilityIntervalDays = x.Repository.ImmutabilityIntervalDays,
            })
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }

    /// <summary>The repository kind that the protected-data lists show, by the backup server's numbering.</summary>
    internal static BackupRepositoryType CalculateBackupRepositoryType(short? repositoryType) => (InternalRepositoryType?)repositoryType switch
    {
        InternalRepositoryType.Windows => BackupRepositoryType.MicrosoftWindows,
        InternalRepositoryType.Linux => BackupRepositoryType.Linux,
        InternalRepositoryType.Share => BackupRepositoryType.SMB,
        InternalRepositoryType.EmcDataDomain => BackupRepositoryType.DellEMCDataDomain,
        InternalRepositoryType.HpStoreOnce or InternalRepositoryType.HpStoreOnceIntegration => BackupRepositoryType.HPEStoreOnce,
        InternalRepositoryType.ExaGrid => BackupRepositoryType.ExaGrid,
        InternalRepositoryType.Cloud => BackupRepositoryType.Cloud,
        InternalRepositoryType.Foreign => BackupRepositoryType.Foreign,
        InternalRepositoryType.ExtendableRepository => BackupRepositoryType.ScaleOut,
        InternalRepositoryType.AmazonS3 => BackupRepositoryType.AmazonS3,
        InternalRepositoryType.AzureStorage => BackupRepositoryType.MicrosoftAzureBlobStorage,
        InternalRepositoryType.AmazonS3Compatible => BackupRepositoryType.S3Compatible,
        InternalRepositoryType.IbmCloudStorage => BackupRepositoryType.IBMCloudObjectStorage,
        InternalRepositoryType.QuantumDXi => BackupRepositoryType.QuantumDXi,
        InternalRepositoryType.GoogleCloud => BackupRepositoryType.GoogleCloudStorage,
        InternalRepositoryType.AmazonS3Glacier => BackupRepositoryType.AmazonS3Glacier,
        InternalRepositoryType.AzureArchiveBlob => BackupRepositoryType.MicrosoftAzureArchiveStorage,
        _ => BackupRepositoryType.Unknown
    };

    /// <summary>The second version's kinds: those of the first (same numbers) and NFS.</summary>
    internal static BackupRepositoryType2 CalculateBackupRepositoryType2(short? repositoryType) =>
        (InternalRepositoryType?)repositoryType == InternalRepositoryType.Nfs ? BackupRepositoryType2.NFS : (BackupRepositoryType2)CalculateBackupRepositoryType(repositoryType);

    /// <summary>
    /// Object-storage, external and scale-out kinds have no regular counterpart and map to Unknown.
    /// Unlike CalculateBackupRepositoryType, NFS is mapped here.
    /// </summary>
    private static RegularRepositoryType ToRegularRepositoryType(int? type) => (InternalRepositoryType?)type switch
    {
        InternalRepositoryType.Windows => RegularRepositoryType.MicrosoftWindows,
        InternalRepositoryType.Linux => RegularRepositoryType.Linux,
        InternalRepositoryType.Share => RegularRepositoryType.SMB,
        InternalRepositoryType.EmcDataDomain => RegularRepositoryType.DellEMCDataDomain,
        InternalRepositoryType.HpStoreOnce or InternalRepositoryType.HpStoreOnceIntegration => RegularRepositoryType.HPEStoreOnce,
        InternalRepositoryType.ExaGrid => RegularRepositoryType.ExaGrid,
        InternalRepositoryType.Cloud => RegularRepositoryType.Cloud,
        InternalRepositoryType.QuantumDXi => RegularRepositoryType.QuantumDXi,
        InternalRepositoryType.Nfs => RegularRepositoryType.NFS,
        _ => RegularRepositoryType.Unknown
    };

    public async Task<IPage<ExternalRepositoryInfo, object>> GetBackupExternalRepositoriesAsync(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();
        // Name, type and description come from the entity and the repository base in the same
        // query, before the mapping runs in memory.
        var repositories = await context.BpExternalRepository.AsNoTracking()
            .Where(r => r.Entity.DeleteTime == null && VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(r.BpServer.LicenseBehaviour))
            .Select(r => new { Repository = r, r.Entity.Name, r.BpRepositoryBase.Type, r.BpRepositoryBase.Description })
            .ToListAsync();
        // The region's display name is used when present, else the raw region value.
        return await repositories.Select(x => new ExternalRepositoryInfo
            {
                ExternalRepositoryId = x.Repository.Id,
                ExternalRepositoryUidInVbr = x.Repository.Uid,
                BackupServerId = x.Repository.BpServerId,
                Name = x.Name,
                IsDecryptionEnabled = x.Repository.DecryptionEnabled,
                Region = x.Repository.RegionName ?? x.Repository.Region,
                Bucket = x.Repository.BucketOrContainer,
                Type = (InternalRepositoryType?)x.Type switch
                {
                    InternalRepositoryType.AmazonS3External => ExternalRepositoryType.AmazonS3,
                    InternalRepositoryType.AzureExternal => ExternalRepositoryType.MicrosoftAzureBlobStorage,
                    InternalRepositoryType.GoogleCloudExternal => ExternalRepositoryType.GoogleCloudStorage,
                    InternalRepositoryType.AmazonS3GlacierExternal => ExternalRepositoryType.AmazonGlacier,
                    InternalRepositoryType.GoogleArchiveStorageExternal => ExternalRepositoryType.GoogleCloudArchiveStorage,
                    InternalRepositoryType.AzureArchiveStorageExternal => ExternalRepositoryType.MicrosoftAzureArchiveStorage,
                    _ => ExternalRepositoryType.Unknown
                },
                Description = x.Description,
            })
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Lists undeleted object storages whose backup server, reached through the repository base, is
    /// licensed. Archive kinds map to their own object storage types; unlisted kinds map to
    /// Unknown.
    /// </summary>
    public async Task<IPage<ObjectStorageInfo, object>> GetObjectStoragesAsync(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();
        // The loaded rows are mapped and paged in memory, like the other repository lists.
        var storages = await context.BpArchiveRepository.AsNoTracking()
            .Where(r => r.Entity.DeleteTime == null && VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(r.BpRepositoryBase.BpBackupServer.LicenseBehaviour))
            .Select(r => new { Storage = r, r.Entity.Name, r.BpRepositoryBase.Type, r.BpRepositoryBase.Description })
            .ToListAsync();
        return await storages.Select(x => new ObjectStorageInfo
            {
                ObjectStorageId = x.Storage.Id,
                ObjectStorageUidInVbr = x.Storage.Uid,
                BackupServerId = x.Storage.BpServerId,
                Name = x.Name,
                Type = (InternalRepositoryType?)x.Type switch
                {
                    InternalRepositoryType.AmazonS3 => ObjectStorageType.AmazonS3,
                    InternalRepositoryType.AzureStorage => ObjectStorageType.MicrosoftAzureBlobStorage,
                    InternalRepositoryType.AmazonS3Compatible => ObjectStorageType.S3Compatible,
                    InternalRepositoryType.IbmCloudStorage => ObjectStorageType.IBMCloudObjectStorage,
                    InternalRepositoryType.GoogleCloud => ObjectStorageType.GoogleCloudStorage,
                    InternalRepositoryType.AmazonS3Glacier => ObjectStorageType.AmazonS3Glacier,
                    InternalRepositoryType.AzureArchiveBlob => ObjectStorageType.MicrosoftAzureArchiveStorage,
                    _ => ObjectStorageType.Unknown
                },
                RunningTasks = x.Storage.ConcurrentJobsNow,
                Description = x.Description,
                Region = x.Storage.RegionName ?? x.Storage.Region,
                Bucket = x.Storage.BucketOrContainer,
                CapacityBytes = x.Storage.TotalSpace,
                UsedSpaceBytes = x.Storage.UsedSpace,
                ConsumptionLimitGb = x.Storage.LimitGb,
                IsImmutable = x.Storage.ImmutabilityEnabled,
                ImmutabilityIntervalDays = x.Storage.ImmutabilityIntervalDays,
                ConcurrentJobsMax = x.Storage.ConcurrentJobsMax,
                ConcurrentJobsNow = x.Storage.ConcurrentJobsNow,
                InfrequentAccessStorage = x.Storage.UseCoolTier == true ? InfrequentAccess.ColdTier
                    : x.Storage.EnableOziaStorageClass == true ? InfrequentAccess.S3OneZoneIA
                    : x.Storage.EnableIaStorageClass == true ? InfrequentAccess.S3StandardIA
                    : InfrequentAccess.Disabled,
            })
            .AsQueryable()
            .ToPageWithSelectAsync(query);
    }

    /// <summary>A scale-out repository is a repository of the extendable kind with its extendable settings.</summary>
    public async Task<IPage<ScaleoutRepositoryInfo, object>> GetScaleOutRepositoriesAsync(SortAndFindQuery query)
    {
        // Null server id and running-task count become 0, while capacity, free space and days to
        // full stay nullable. ArchivingPolicyInDays is null unless archive retention is enabled,
        // whatever the stored day count.
        await using var context = new ReporterDbContext();
        return await context.BpRepository.AsNoTracking()
            .Where(r => r.Entity.DeleteTime == null && VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(r.BpBackupServer.LicenseBehaviour))
            .Where(r => r.Type == (int)InternalRepositoryType.ExtendableRepository)
            .Select(r => new ScaleoutRepositoryInfo
            {
                ScaleoutRepositoryId = r.Id,
                ScaleoutRepositoryUidInVbr = r.Uid,
                BackupServerId = r.BpServerId ?? 0,
                Name = r.Entity.Name,
                CapacityBytes = r.Capacity,
                FreeSpaceBytes = r.FreeSpace,
                RunningTasks = r.CurrentNumConcurrentJob ?? 0,
                OutOfSpaceInDays = r.DaysToDie,
                State = (RepositoryState)(r.State ?? 0),
                ScaleoutRepositoryPolicy = (ScaleoutRepositoryPolicy)(r.BpExtendableRepository.Policy ?? 0),
                CopyPolicy = r.BpExtendableRepository.CopyNewBackupFiles,
                MovePolicyInDays = r.BpExtendableRepository.ArchiveWindow,
                ArchivingPolicyInDays = r.BpExtendableRepository.IsArchiveRetentionEnabled == true ? r.BpExtendableRepository.ArchiveRetentionDays : null,
                EncryptArchivedData = r.BpExtendableRepository.EncryptArchivedData,
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>The extents of scale-out repositories: a performance extent is a simple repository.</summary>
    public async Task<IPage<PerformanceTierExtentInfo, object>> GetPerformanceTiersAsync(SortAndFindQuery query)
    {
        // Only extents backed by a simple repository are performance tiers. Extents are filtered
        // only on that repository's deletion, not on the backup server's licence.
        await using var context = new ReporterDbContext();
        return await context.BpExtendableRepositoryExtentBase.AsNoTracking()
            .Where(extent => extent.BpRepository != null && extent.BpRepository.Entity.DeleteTime == null)
            .Select(extent => new PerformanceTierExtentInfo
            {
                ExtentUid = extent.Uid,
                ScaleoutRepositoryId = extent.ParentBpRepositoryBase.Id,
                RepositoryType = ExtentRepositoryType.Regular,
                UnderlyingRepositoryId = extent.BpRepository.Id,
                IsImmutable = extent.BpRepository.IsImmutabilityEnabled,
                ImmutabilityIntervalDays = extent.BpRepository.ImmutabilityIntervalDays,
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>An archive extent is an object storage of an archive kind (Glacier, archive blob or storage).</summary>
    public async Task<IPage<ArchiveTierExtentInfo, object>> GetArchiveTiersAsync(SortAndFindQuery query)
    {
        // Extents backed by an object storage whose base type is in ArchiveTierTypes are archive
        // tiers. The remaining object-storage extents are listed as capacity tiers.
        await using var context = new ReporterDbContext();
        return await context.BpExtendableRepositoryExtentBase.AsNoTracking()
            .Where(extent => extent.BpArchiveRepository != null && ArchiveTierTypes.Contains((int)extent.BpRepositoryBase.Type))
            .Select(extent => new ArchiveTierExtentInfo
            {
                ExtentUid = extent.Uid,
                ScaleoutRepositoryId = extent.ParentBpRepositoryBase.Id,
                UnderlyingRepositoryId = extent.BpArchiveRepository.Id,
                DeepArchive = extent.BpArchiveRepository.UseDeepArchive,
                IsImmutable = extent.BpArchiveRepository.ImmutabilityEnabled,
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>A capacity extent is an object storage of any other kind.</summary>
    public async Task<IPage<CapacityTierExtentInfo, object>> GetCapacityTiersAsync(SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();
        // The exact complement of the archive filter. Together the two lists hold every
        // object-storage extent exactly once.
        return await context.BpExtendableRepositoryExtentBase.AsNoTracking()
            .Where(extent => extent.BpArchiveRepository != null && !ArchiveTierTypes.Contains((int)extent.BpRepositoryBase.Type))
            .Select(extent => new CapacityTierExtentInfo
            {
                ExtentUid = extent.Uid,
                ScaleoutRepositoryId = extent.ParentBpRepositoryBase.Id,
                UnderlyingRepositoryId = extent.BpArchiveRepository.Id,
                IsImmutable = extent.BpArchiveRepository.ImmutabilityEnabled,
                ImmutabilityIntervalDays = extent.BpArchiveRepository.ImmutabilityIntervalDays,
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Passing a null uid selects every tiering session.
    /// </summary>
    public Task<IPage<TieringSessionInfo, object>> GetAllTieringSessionsAsync(SortAndFindQuery query = null) => GetTieringSessionsAsync(null, query);

    /// <summary>
    /// Same query as the list above, narrowed to one session uid.
    /// </summary>
    public Task<IPage<TieringSessionInfo, object>> GetTieringSessionAsync(Guid sessionUid, SortAndFindQuery query = null) => GetTieringSessionsAsync(sessionUid, query);

    /// <summary>The tiering (offload) sessions that the database's procedure fills in, all or those of one session.</summary>
    private static async Task<IPage<TieringSessionInfo, object>> GetTieringSessionsAsync(Guid? sessionUid, SortAndFindQuery query)
    {
        // Each call tags its context with a new Guid before creating the dynamic table for this
        // query.
        await using var context = new ReporterDbContext().SetDynamicContextUid(Guid.NewGuid());
        try
        {
            // Without a uid no parameter is passed, so the procedure is asked for all sessions.
            // The Where below repeats the uid filter on the filled table.
            IProcedureParameter[] parameters = sessionUid.HasValue ? [new ProcedureParameter("@SessionUid", DbType.String, sessionUid)] : [];
            await context.CreateAndFillDynamicTableAsync<DynamicTieringSessionEntity>(parameters);
            // The page is awaited inside the try, so the query has finished reading the dynamic
            // table before the finally drops it.
            return await context.TieringSessionEntities.AsNoTracking()
                .Where(s => sessionUid == null || s.SessionUid == sessionUid)
                .Select(s => new TieringSessionInfo
                {
                    SessionUid = s.SessionUid,
                    Status = (TieringSessionStatus)(s.SessionStatus ?? 0),
                    Type = s.SessionType,
                    Name = s.SessionName,
                    TargetExtentUid = s.TargetExtentUid,
                    TargetExtentName = s.TargetExtent,
                    RepositoryType = s.RepositoryType,
                    StartTime = s.StartTime,
                    EndTime = s.EndTime,
                    TransferedDataBytes = s.TransferedDataBytes,
                    BackupServerId = s.BackupServerId,
                    BackupServerName = s.BackupServerName,
                })
                .ToPageWithSelectAsync(query);
        }
        finally
        {
            // Runs whether filling or paging throws or succeeds, so the dynamic table never
            // outlives the call.
            await context.DropDynamicTableAsync<DynamicTieringSessionEntity>();
        }
    }

    /// <summary>The enterprise applications whose plug-ins the backup servers manage.</summary>
    public async Task<IPage<ApplicationInfo, object>> GetApplications(SortAndFindQuery query = null)
    {
        // Uses NonVmsOnlyLicenseSet rather than AnyLicenseSet, so plug-ins on servers under a
        // VMs-only licence are not listed.
        await using var context = new ReporterDbContext();
        return await context.BpEpPlugin.AsNoTracking()
            .Where(plugin => plugin.Entity.DeleteTime == null && VbrLicenseBehaviourHelper.NonVmsOnlyLicenseSet.Contains(plugin.BpBackupServer.LicenseBehaviour))
            .Select(plugin => new ApplicationInfo
            {
                ApplicationId = plugin.Id,
                ApplicationUidInVbr = plugin.Uid,
                BackupServerId = plugin.BpServerId,
                Name = plugin.Entity.Name,
                Platform = (ApplicationPlatform)(plugin.PluginPlatform ?? 0),
                ProtectionGroups = plugin.BpAgentToProtectedGroup.BpProtectedComputersGroups.Select(group => new ProtectionGroup
                {
                    GroupUid = group.Uid,
                    GroupName = group.Name
                }),
                IpAddress = plugin.IpAddress,
                BusinessViewGroupIds = plugin.Entity.BusinessViewGroups.Select(g => g.GroupId),
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// A null literal can only bind to the long? overload, so this lists checks of every licensed
    /// server.
    /// </summary>
    public Task<IPage<BestPracticeInfo, object>> GetAllBestPracticesAsync(SortAndFindQuery query = null) => GetBestPracticesAsync(null, query);

    /// <summary>
    /// The (long?) cast is what selects the private overload. Without it the call would bind to
    /// this method again and recurse.
    /// </summary>
    public Task<IPage<BestPracticeInfo, object>> GetBestPracticesAsync(long backupServerId, SortAndFindQuery query = null) => GetBestPracticesAsync((long?)backupServerId, query);

    /// <summary>
    /// A null backupServerId means all servers. A non-null id narrows to that server's checks. The
    /// licence filter applies in both cases.
    /// </summary>
    private static async Task<IPage<BestPracticeInfo, object>> GetBestPracticesAsync(long? backupServerId, SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();
        return await context.BpBestPractice.AsNoTracking()
            .Where(check => backupServerId == null || check.BpServerId == backupServerId)
            .Where(check => VbrLicenseBehaviourHelper.AnyLicenseSet.Contains(check.BpBackupServer.LicenseBehaviour))
            .Select(check => new BestPracticeInfo
            {
                BestPracticeUid = check.Uid,
                BestPracticeName = check.BpBestPracticeTemplate.DisplayName,
                BackupServerId = check.BpServerId,
                BackupServerName = check.BpBackupServer.BackupServerAsEntity.Name,
                Recommendation = check.BpBestPracticeTemplate.BestPracticeNote,
                Status = (BestPracticeStatus)(check.Status ?? 0),
                Group = (BestPracticeGroup)check.BpBestPracticeTemplate.Group,
            })
            .ToPageWithSelectAsync(query);
    }
}
