/*
 * Reads the reporting database through Entity Framework Core and returns paged, read-only
 * projections of an inventory: servers, backup proxy pools, proxies, backup repositories, object
 * storage repositories, organizations and each organization's users, groups, sites and teams.
 * Every public method opens its own ReporterDbContext, builds a no-tracking query, and drops rows
 * that are soft-deleted or whose owning server's LicenseBehaviour is not in
 * VbmLicenseBehaviourHelper.LicenseSet. It then projects each row into an Info type and passes the
 * query to ToPageWithSelectAsync, which applies the caller's SortAndFindQuery. The by-organization
 * methods first call CheckOrganizationOrThrow on the same context, so an unknown organization
 * raises an exception instead of returning an empty page. Apart from the static VbmTypes array, no
 * state is kept between calls.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.Vbm365;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

/// <summary>
/// Holds no instance fields: each call creates, uses and disposes its own context, so calls do not
/// depend on each other or on call order.
/// </summary>
public class Vb365Manager : IVb365Manager
{
    /// <summary>
    /// Integer values of every member of Vb365ObjectType, computed once when the type is first
    /// used. GetObjectRelationsAsync uses this array to keep only Entity rows whose Type is one of
    /// these values. A member added to the enum widens that filter without any change here.
    /// </summary>
    private static readonly int[] VbmTypes =
        [.. Enum.GetValues(typeof(Vb365ObjectType)).Cast<int>()];

    /// <summary>
    /// Pairs each live entity of a known object type with its parent, read through
    /// VbmInfrastructureById. ParentId, ParentName and ParentType each take the first value from
    /// that collection. The final Where keeps a row only if a parent was found, or if the object
    /// itself is a Server. So a server with no parent still appears, while any other object without
    /// a parent is left out.
    /// </summary>
    public async Task<IPage<Vb365ObjectRelationsInfo, object>> GetObjectRelationsAsync(SortAndFindQuery query)
    {
        // The context is disposed only after the awaited page has been built. That is why each
        // method uses return await: returning the task without awaiting it would let disposal run
        // before the query executes.
        await using var context = new ReporterDbContext();

        return await context.Entity
            .AsNoTracking()
            .Include(entity => entity.VbmServer)
            .Where(entity => VbmTypes.Contains((int)entity.Type) && entity.DeleteTime == null)
            .Where(entity => VbmLicenseBehaviourHelper.LicenseSet.Contains((int?)entity.VbmServer.LicenseBehaviour))
            .Select(entity => new Vb365ObjectRelationsInfo
            {
                ObjectId = entity.Id,
                ObjectName = entity.Name,
                ObjectType = (Vb365ObjectType)entity.Type,
                ParentId = entity.VbmInfrastructureById.Select(infr => infr.ParentId).FirstOrDefault(),
                ParentName = entity.VbmInfrastructureById.Select(infr => infr.Parent.Name).FirstOrDefault(),
                ParentType = (Vb365ObjectType)entity.VbmInfrastructureById.Select(infr => infr.Parent.Type).FirstOrDefault(),
            }
            ).Where(sel => sel.ParentId != null || sel.ObjectType == Vb365ObjectType.Server)
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Lists servers whose IsDeleting is null or false; only true excludes a server. Unlike the
    /// other lists, this one does not check a DeleteTime column. The display name comes from the
    /// server's linked entity row (VbmServerAsEntity). A null ConnectionState is reported as
    /// Connected, not as an unknown state.
    /// </summary>
    public async Task<IPage<Vb365ServerInfo, object>> GetVb365ServersAsync(SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();

        return await context.VbmServer
            .AsNoTracking()
            .Where(server => server.IsDeleting != true && VbmLicenseBehaviourHelper.LicenseSet.Contains((int?)server.LicenseBehaviour))
            .Select(server => new Vb365ServerInfo
            {
                Vb365ServerId = server.Id,
                Name = server.VbmServerAsEntity.Name,
                Version = server.Version,
                Port = server.Port,
                ConnectionError = server.LastErrorText,
                ConnectionState = server.ConnectionState != null ? (Vb365ServerConnectionState)server.ConnectionState : Vb365ServerConnectionState.Connected
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Returns proxy pools whose entity row has no DeleteTime and whose server passes the license
    /// filter. BackupProxyPoolUidInVb365 holds the pool's Uid, which is the value proxies carry in
    /// BackupProxyPoolUidInVb365. Callers can use that shared Uid to match proxies to pools.
    /// </summary>
    public async Task<IPage<Vb365BackupProxyPoolInfo, object>> GetVbm365BackupProxyPoolsAsync(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();

        return await context.VbmProxyPool
            .AsNoTracking()
            .Include(pool => pool.Entity)
            .Include(pool => pool.VbmServer)
            .Where(pool => pool.Entity.DeleteTime == null)
            .Where(pool => VbmLicenseBehaviourHelper.LicenseSet.Contains((int?)pool.VbmServer.LicenseBehaviour))
            .Select(pool => new Vb365BackupProxyPoolInfo
            {
                BackupProxyPoolId = pool.Id,
                BackupProxyPoolUidInVb365 = pool.Uid,
                Name = pool.Entity.Name,
                Vb365ServerId = pool.VbmServerId
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Returns live proxies. Each nullable code column (Type, InternetProxyType, Status) becomes
    /// its enum's Unknown member when it is null. RepositoryIds lists only linked repositories
    /// whose entity row is not deleted. A proxy whose repositories have all been deleted therefore
    /// gets an empty sequence rather than a null. A proxy is tied to its pool by Uid
    /// (ProxyPoolUid), not by the pool's numeric Id.
    /// </summary>
    public async Task<IPage<Vb365BackupProxyInfo, object>> GetVb365BackupProxiesAsync(SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();

        return await context.VbmProxy
            .AsNoTracking()
            .Include(proxy => proxy.Entity)
            .Include(proxy => proxy.VbmServer)
            .Include(proxy => proxy.VbmRepositories)
                .ThenInclude(repository => repository.Entity)
            .Where(proxy => proxy.Entity.DeleteTime == null)
            .Where(proxy => VbmLicenseBehaviourHelper.LicenseSet.Contains((int?)proxy.VbmServer.LicenseBehaviour))
            .Select(proxy => new Vb365BackupProxyInfo
            {
                BackupProxyId = proxy.Id,
                BackupProxyUidInVb365 = proxy.Uid,
                BackupProxyPoolUidInVb365 = proxy.ProxyPoolUid,
                Vb365ServerId = proxy.VbmServerId,
                Type = proxy.Type != null ? (Vb365ProxyType)proxy.Type : Vb365ProxyType.Unknown,
                UseInternetProxy = proxy.UseInternetProxy,
                InternetProxyType = proxy.InternetProxyType != null ? (Vb365InternetProxyType)proxy.InternetProxyType : Vb365InternetProxyType.Unknown,
                HostName = proxy.HostName,
                Description = proxy.Description,
                Port = proxy.Port,
                ThreadsNumber = proxy.ThreadsNumber,
                EnableNetworkThrottling = proxy.EnableNetworkThrottling,
                Status = proxy.Status != null ? (Vb365ProxyStatus)proxy.Status : Vb365ProxyStatus.Unknown,
                RepositoryIds = proxy.VbmRepositories
                    .Where(repository => repository.Entity.DeleteTime == null)
                    .Select(repository => repository.Id)
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Returns live backup repositories together with their retention settings. Every nullable enum
    /// column becomes the matching Unknown member when it is null. RetentionDailyPeriod and
    /// RetentionMonthlyPeriod are passed through without any cast.
    /// </summary>
    public async Task<IPage<Vb365BackupRepositoryInfo, object>> GetVb365BackupRepositoriesAsync(SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();

        return await context.VbmRepository
            .AsNoTracking()
            .Include(repository => repository.Entity)
            .Include(repository => repository.VbmServer)
            .Where(repository => repository.Entity.DeleteTime == null)
            .Where(repository => VbmLicenseBehaviourHelper.LicenseSet.Contains((int?)repository.VbmServer.LicenseBehaviour))
            .Select(repository => new Vb365BackupRepositoryInfo
            {
                BackupRepositoryId = repository.Id,
                BackupRepositoryUidInVb365 = repository.Uid,
                Name = repository.Entity.Name,
                Vb365ServerId = repository.VbmServerId,
                IsOutOfSync = repository.IsOutOfSync,
                CapacityBytes = repository.CapacityBytes,
                FreeSpaceBytes = repository.FreeSpaceBytes,
                Description = repository.Description,
                Path = repository.ObjectStorageCachePath ?? repository.Path,
                RetentionType = repository.RetentionType != null ? (Vb365BackupRepositoryRetentionType)repository.RetentionType : Vb365BackupRepositoryRetentionType.Unknown,
                RetentionPeriodType = repository.RetentionPeriodType != null ? (Vb365BackupRepositoryRetentionPeriodType)repository.RetentionPeriodType : Vb365BackupRepositoryRetentionPeriodType.Unknown,
                RetentionDailyPeriod = repository.RetentionDailyPeriod,
                RetentionMonthlyPeriod = repository.RetentionMonthlyPeriod,
                RetentionYearlyPeriod = repository.RetentionYearlyPeriod != null ? (Vb365BackupRepositoryRetentionYearlyPeriodType)repository.RetentionYearlyPeriod : Vb365BackupRepositoryRetentionYearlyPeriodType.Unknown,
                RetentionFrequencyType = repository.RetentionFrequencyType != null ? (Vb365BackupRepositoryRetentionFrequencyType)repository.RetentionFrequencyType : Vb365BackupRepositoryRetentionFrequencyType.Unknown,
                RetentionDailyType = repository.RetentionDailyType != null ? (Vb365BackupRepositoryRetentionDailyType)repository.RetentionDailyType : Vb365BackupRepositoryRetentionDailyType.Unknown,
                RetentionMonthlyDayNumber = repository.RetentionMonthlyDayNumber != null ? (Vb365MonthlyDayNumber)repository.RetentionMonthlyDayNumber : Vb365MonthlyDayNumber.Unknown,
                RetentionMonthlyDayOfWeek = repository.RetentionMonthlyDayOfWeek != null ? (Vb365DayOfWeek)repository.RetentionMonthlyDayOfWeek : Vb365DayOfWeek.Unknown,
                ProxyId = (long?)repository.VbmProxy.Id,
                ObjectStorageId = (long?)repository.VbmObjectStorageRepository.Id,
                ObjectStorageType = repository.ObjectStorageType != null ? (Vb365BackupRepositoryObjectStorageType)repository.ObjectStorageType : Vb365BackupRepositoryObjectStorageType.Unknown,
                ObjectStorageCachePath = repository.ObjectStorageCachePath,
                IsLongTerm = repository.IsLongTerm,
                RetentionDailyTime = repository.RetentionDailyTime,
                RetentionMonthlyTime = repository.RetentionMonthlyTime
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Returns live object storage repositories with their bucket and container settings, using the
    /// same deletion and license filters as the other repository lists. AccountUid is filled from
    /// the AccountId column. A null Type or region type becomes the Unknown member of its enum.
    /// </summary>
    public async Task<IPage<Vb365ObjectStorageRepositoryInfo, object>> GetVb365ObjectStorageRepositoriesAsync(SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();

        return await context.VbmObjectStorageRepository
            .AsNoTracking()
            .Include(repository => repository.Entity)
            .Include(repository => repository.VbmServer)
            .Where(repository => repository.Entity.DeleteTime == null)
            .Where(repository => VbmLicenseBehaviourHelper.LicenseSet.Contains((int?)repository.VbmServer.LicenseBehaviour))
            .Select(repository => new Vb365ObjectStorageRepositoryInfo
            {
                ObjectStorageRepositoryId = repository.Id,
                ObjectStorageRepositoryUidInVb365 = repository.Uid,
                Name = repository.Entity.Name,
                Vb365ServerId = repository.VbmServerId,
                Folder = repository.Folder,
                Description = repository.Description,
                AccountUid = repository.AccountId,
                SizeLimitEnabled = repository.SizeLimitEnabled,
                SizeLimitBytes = repository.SizeLimitBytes,
                UsedSpaceBytes = repository.UsedSpaceBytes,
                FreeSpaceBytes = repository.FreeSpaceBytes,
                Type = repository.Type != null ? (Vb365ObjectStorageRepositoryType)repository.Type : Vb365ObjectStorageRepositoryType.Unknown,
                GlacierDeepArchiveEnabled = repository.GlacierDeepArchiveEnabled,
                IaStorageClassEnabled = repository.IaStorageClassEnabled,
                UseArchiverAppliance = repository.UseArchiverAppliance,
                AmazonBucketS3CompatibleName = repository.AmazonBucketS3CompatibleName,
                AmazonBucketS3CompatibleCustomRegionId = repository.AmazonBucketS3CompatibleCustomRegionId,
                AmazonBucketS3AwsName = repository.AmazonBucketS3AwsName,
                AmazonBucketS3AwsRegionType = repository.AmazonBucketS3AwsRegionType != null ? (Vb365AwsRegionType)repository.AmazonBucketS3AwsRegionType : Vb365AwsRegionType.Unknown,
                AmazonBucketS3AwsRegionName = repository.AmazonBucketS3AwsRegionName,
                AmazonBucketS3AwsRegionId = repository.AmazonBucketS3AwsRegionId,
                AzureContainerName = repository.AzureContainerName,
                AzureContainerRegionType = repository.AzureContainerRegionType != null ? (Vb365AwsRegionType)repository.AzureContainerRegionType : Vb365AwsRegionType.Unknown
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Organizations carry their own DeleteTime, so the deletion filter is applied to the
    /// organization row itself rather than to a linked entity. Callers identify each organization
    /// by its Uid; that same Guid is what the by-organization methods below accept.
    /// </summary>
    public async Task<IPage<Vb365OrganizationInfo, object>> GetVb365OrganizationsAsync(SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();

        return await context.VbmOrganization
            .AsNoTracking()
            .Include(organization => organization.VbmServer)
            .Where(organization => organization.DeleteTime == null)
            .Where(organization => VbmLicenseBehaviourHelper.LicenseSet.Contains((int?)organization.VbmServer.LicenseBehaviour))
            .Select(organization => new Vb365OrganizationInfo
            {
                OrganizationUid = organization.Uid,
                Vb365ServerId = organization.VbmServerId,
                Name = organization.Name,
                OfficeName = organization.OfficeName,
                Type = organization.Type != null ? (Vb365OrganizationType)organization.Type : Vb365OrganizationType.Unknown,
                Region = organization.Region != null ? (Vb365OrganizationRegion)organization.Region : Vb365OrganizationRegion.Unknown,
                IsBackedup = organization.IsBackedup,
                FirstBackupTime = organization.FirstBackupTime,
                LastBackupTime = organization.LastBackupTime,
                IsExchangeOnline = organization.IsExchangeOnline,
                IsSharePointOnline = organization.IsSharePointOnline,
                IsTeamsOnline = organization.IsTeamsOnline
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Returns an organization's live users on licensed servers. Name is filled from DisplayName
    /// and Email from the Name column, so the two source columns swap labels in the output. A null
    /// Type is cast from -1, so it becomes whatever enum value has the underlying number -1.
    /// </summary>
    public async Task<IPage<Vb365UserInfo, object>> GetVb365UsersByOrganizationAsync(Guid organizationUid, SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();
        // Runs before the user query, on the same context. If the organization exists but has no
        // users, the result is an empty page. If the organization is deleted, unknown, or on a
        // server outside the license set, ObjectNotFoundException is thrown instead.
        await CheckOrganizationOrThrow(context, organizationUid);

        return await context.VbmUser
            .AsNoTracking()
            .Include(user => user.VbmOrganization)
            .Include(user => user.VbmServer)
            .Where(user => user.DeleteTime == null && user.OrganizationId == organizationUid)
            .Where(user => VbmLicenseBehaviourHelper.LicenseSet.Contains((int?)user.VbmServer.LicenseBehaviour))
            .Select(user => new Vb365UserInfo
            {
                UserUid = user.ObjectId,
                UserUidInVb365 = user.RawId,
                Name = user.DisplayName,
                Email = user.Name,
                Type = (Vb365UserType)(user.Type ?? -1),
                Vb365ServerId = user.VbmServerId,
                OrganizationUid = user.OrganizationId,
                OrganizationName = user.VbmOrganization.Name
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Same pattern as the user list, applied to groups. The existence check runs first, then the
    /// query filters on OrganizationId and the license set. A null Type or LocationType is cast
    /// from -1. ManagedBy and Site are copied as stored.
    /// </summary>
    public async Task<IPage<Vb365GroupInfo, object>> GetVb365GroupsByOrganizationAsync(Guid organizationUid, SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();
        // Throws before any group is read if the organization would not appear in
        // GetVb365OrganizationsAsync.
        await CheckOrganizationOrThrow(context, organizationUid);

        return await context.VbmGroup
            .AsNoTracking()
            .Include(group => group.VbmOrganization)
            .Include(group => group.VbmServer)
            .Where(group => group.DeleteTime == null && group.OrganizationId == organizationUid)
            .Where(group => VbmLicenseBehaviourHelper.LicenseSet.Contains((int?)group.VbmServer.LicenseBehaviour))
            .Select(group => new Vb365GroupInfo
            {
                GroupUid = group.ObjectId,
                GroupUidInVb365 = group.RawId,
                Name = group.DisplayName,
                Email = group.Name,
                Type = (Vb365GroupType)(group.Type ?? -1),
                LocationType = (Vb365GroupLocationType2)(group.LocationType ?? -1),
                ManagedBy = group.ManagedBy,
                Site = group.Site,
                Vb365ServerId = group.VbmServerId,
                OrganizationUid = group.OrganizationId,
                OrganizationName = group.VbmOrganization.Name
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Same pattern, applied to sites. IsCloud, IsPersonal and IsAvailable are compared with true,
    /// so a null flag is reported as false rather than null.
    /// </summary>
    public async Task<IPage<Vb365SiteInfo, object>> GetVb365SitesByOrganizationAsync(Guid organizationUid, SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();
        // Rejects an unknown or filtered-out organization before the site query runs.
        await CheckOrganizationOrThrow(context, organizationUid);

        return await context.VbmSite
            .AsNoTracking()
            .Include(site => site.VbmOrganization)
            .Include(site => site.VbmServer)
            .Where(site => site.DeleteTime == null && site.OrganizationId == organizationUid)
            .Where(site => VbmLicenseBehaviourHelper.LicenseSet.Contains((int?)site.VbmServer.LicenseBehaviour))
            .Select(site => new Vb365SiteInfo
            {
                SiteUid = site.ObjectId,
                SiteUidInVb365 = site.RawId,
                Name = site.Name,
                Url = site.Url,
                Vb365ServerId = site.VbmServerId,
                OrganizationUid = site.OrganizationId,
                OrganizationName = site.VbmOrganization.Name,
                IsCloud = site.IsCloud == true,
                IsPersonal = site.IsPersonal == true,
                IsAvailable = site.IsAvailable == true
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Same pattern, applied to teams. A team exposes only its ObjectId as TeamUid; unlike users,
    /// groups and sites, no RawId value is projected.
    /// </summary>
    public async Task<IPage<Vb365TeamInfo, object>> GetVb365TeamsByOrganizationAsync(Guid organizationUid, SortAndFindQuery query)
    {
        await using var context = new ReporterDbContext();
        // Rejects an unknown or filtered-out organization before the team query runs.
        await CheckOrganizationOrThrow(context, organizationUid);

        return await context.VbmTeam
            .AsNoTracking()
            .Include(team => team.VbmOrganization)
            .Include(team => team.VbmServer)
            .Where(team => team.DeleteTime == null && team.OrganizationId == organizationUid)
            .Where(team => VbmLicenseBehaviourHelper.LicenseSet.Contains((int?)team.VbmServer.LicenseBehaviour))
            .Select(team => new Vb365TeamInfo
            {
                TeamUid = team.ObjectId,
                Name = team.DisplayName,
                Description = team.Description,
                Mail = team.Mail,
                Vb365ServerId = team.VbmServerId,
                OrganizationUid = team.OrganizationId,
                OrganizationName = team.VbmOrganization.Name
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Builds the same projection as GetVb365UsersByOrganizationAsync, but with no organization
    /// check or filter. It therefore returns live users from every organization whose server passes
    /// the license filter. The two projections are written out separately, so a field added to one
    /// must also be added to the other to keep both outputs alike.
    /// </summary>
    public async Task<IPage<Vb365UserInfo, object>> GetAllVb365UsersAsync(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();

        return await context.VbmUser
            .AsNoTracking()
            .Include(user => user.VbmOrganization)
            .Include(user => user.VbmServer)
            .Where(user => user.DeleteTime == null && VbmLicenseBehaviourHelper.LicenseSet.Contains((int?)user.VbmServer.LicenseBehaviour))
            .Select(user => new Vb365UserInfo
            {
                UserUid = user.ObjectId,
                UserUidInVb365 = user.RawId,
                Name = user.DisplayName,
                Email = user.Name,
                Type = (Vb365UserType)(user.Type ?? -1),
                Vb365ServerId = user.VbmServerId,
                OrganizationUid = user.OrganizationId,
                OrganizationName = user.VbmOrganization.Name
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// All-organizations version of GetVb365GroupsByOrganizationAsync. It maps fields the same way,
    /// including the -1 fallback for Type and LocationType, but it has no existence check.
    /// </summary>
    public async Task<IPage<Vb365GroupInfo, object>> GetAllVb365GroupsAsync(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();

        return await context.VbmGroup
            .AsNoTracking()
            .Include(group => group.VbmOrganization)
            .Include(group => group.VbmServer)
            .Where(group => group.DeleteTime == null && VbmLicenseBehaviourHelper.LicenseSet.Contains((int?)group.VbmServer.LicenseBehaviour))
            .Select(group => new Vb365GroupInfo
            {
                GroupUid = group.ObjectId,
                GroupUidInVb365 = group.RawId,
                Name = group.DisplayName,
                Email = group.Name,
                Type = (Vb365GroupType)(group.Type ?? -1),
                LocationType = (Vb365GroupLocationType2)(group.LocationType ?? -1),
                ManagedBy = group.ManagedBy,
                Site = group.Site,
                Vb365ServerId = group.VbmServerId,
                OrganizationUid = group.OrganizationId,
                OrganizationName = group.VbmOrganization.Name
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// All-organizations version of GetVb365SitesByOrganizationAsync. The flags map null to false
    /// in the same way.
    /// </summary>
    public async Task<IPage<Vb365SiteInfo, object>> GetAllVb365SitesAsync(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();

        return await context.VbmSite
            .AsNoTracking()
            .Include(site => site.VbmOrganization)
            .Include(site => site.VbmServer)
            .Where(site => site.DeleteTime == null && VbmLicenseBehaviourHelper.LicenseSet.Contains((int?)site.VbmServer.LicenseBehaviour))
            .Select(site => new Vb365SiteInfo
            {
                SiteUid = site.ObjectId,
                SiteUidInVb365 = site.RawId,
                Name = site.Name,
                Url = site.Url,
                Vb365ServerId = site.VbmServerId,
                OrganizationUid = site.OrganizationId,
                OrganizationName = site.VbmOrganization.Name,
                IsCloud = site.IsCloud == true,
                IsPersonal = site.IsPersonal == true,
                IsAvailable = site.IsAvailable == true
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// All-organizations version of GetVb365TeamsByOrganizationAsync, using the same field mapping.
    /// </summary>
    public async Task<IPage<Vb365TeamInfo, object>> GetAllVb365TeamsAsync(SortAndFindQuery query = null)
    {
        await using var context = new ReporterDbContext();

        return await context.VbmTeam
            .AsNoTracking()
            .Include(team => team.VbmOrganization)
            .Include(team => team.VbmServer)
            .Where(team => team.DeleteTime == null && VbmLicenseBehaviourHelper.LicenseSet.Contains((int?)team.VbmServer.LicenseBehaviour))
            .Select(team => new Vb365TeamInfo
            {
                TeamUid = team.ObjectId,
                Name = team.DisplayName,
                Description = team.Description,
                Mail = team.Mail,
                Vb365ServerId = team.VbmServerId,
                OrganizationUid = team.OrganizationId,
                OrganizationName = team.VbmOrganization.Name
            })
            .ToPageWithSelectAsync(query);
    }

    /// <summary>
    /// Repeats the conditions of GetVb365OrganizationsAsync: the organization is not deleted, its
    /// Uid matches, and its server's LicenseBehaviour is in the license set. As a result, an
    /// organization that the list would hide is also rejected here. The method returns nothing on
    /// success; it exists only to throw.
    /// </summary>
    private async Task CheckOrganizationOrThrow(ReporterDbContext context, Guid organizationUid)
    {
        var organization = await context.VbmOrganization
            .AsNoTracking()
            .Include(o => o.VbmServer)
            .FirstOrDefaultAsync(o =>
                o.DeleteTime == null &&
                o.Uid == organizationUid &&
                VbmLicenseBehaviourHelper.LicenseSet.Contains((int?)o.VbmServer.LicenseBehaviour));

        if (organization == null)
        {
            // Reports the missing item as a Vb365OrganizationInfo with the requested Guid, which
            // is the type and key callers see in the organization list.
            throw new ObjectNotFoundException(typeof(Vb365OrganizationInfo), organizationUid);
        }
    }
}
