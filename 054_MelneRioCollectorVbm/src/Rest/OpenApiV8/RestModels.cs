using Newtonsoft.Json;

namespace MelneRio.Collector.Vbm.Rest.OpenApiV8;

// The server's REST models (version 8) that the collector's models read and that the generated files of the first
// commit lack, with only the properties the collector reads; Newtonsoft.Json fills them from the answer's camelCase names.

public class RESTAmazonS3ObjectStorage
{
    /// <summary>
    /// Sizes come in two units: the limit in GB, used and free space in bytes. Convert one before
    /// comparing them.
    /// </summary>
    public Guid Id { get; set; }
    public Guid? AccountId { get; set; }
    public bool? SizeLimitEnabled { get; set; }
    public long? SizeLimitGB { get; set; }
    public long? UsedSpaceBytes { get; set; }
    public long? FreeSpaceBytes { get; set; }
    public bool? EnableImmutability { get; set; }
    public long? ImmutabilityPeriodDays { get; set; }
    public bool? EnableImmutabilityGovernanceMode { get; set; }
    public string S3Folder { get; set; }
    public bool? StandardIaStorageClassEnabled { get; set; }
    public bool? UseArchiverAppliance { get; set; }
    public bool? GlacierDeepArchiveEnabled { get; set; }
    /// <summary>
    /// Null when the answer has no bucket object. Check it before reading Name or RegionType.
    /// </summary>
    public RESTAmazonBucketS3Aws AmazonBucketS3Aws { get; set; }
}

public class RESTAzureObjectStorage
{
    public Guid Id { get; set; }
    public Guid? AccountId { get; set; }
    public bool? SizeLimitEnabled { get; set; }
    public long? SizeLimitGB { get; set; }
    public long? UsedSpaceBytes { get; set; }
    public long? FreeSpaceBytes { get; set; }
    public bool? EnableImmutability { get; set; }
    public long? ImmutabilityPeriodDays { get; set; }
    public bool? EnableImmutabilityGovernanceMode { get; set; }
    public string AzureFolder { get; set; }
    public bool? UseArchiverAppliance { get; set; }
    public RESTAzureContainer AzureContainer { get; set; }
}

public class RESTRestoreSessionEvent
{
    public Guid Id { get; set; }
    public string ItemName { get; set; }
    public string ItemType { get; set; }
    /// <summary>
    /// Not nullable, so an event without a size reads as 0 bytes.
    /// </summary>
    public long ItemSizeBytes { get; set; }
    public string Source { get; set; }
    public string Target { get; set; }
    public RESTRestoreSessionEventType Type { get; set; }
    public RESTRestoreSessionEventStatus Status { get; set; }
    public DateTimeOffset StartTime { get; set; }
    public DateTimeOffset? EndTime { get; set; }
    /// <summary>
    /// Kept as the server's text, not parsed into a TimeSpan.
    /// </summary>
    public string Duration { get; set; }
    public string Title { get; set; }
    public string Message { get; set; }
    public int Order { get; set; }
    public Guid? OrganizationId { get; set; }
    /// <summary>
    /// User, group and site ids are strings here, but the team id is a Guid.
    /// </summary>
    public string UserId { get; set; }
    public string GroupId { get; set; }
    public string SiteId { get; set; }
    public Guid? TeamId { get; set; }
}

public class RESTS3CompatibleObjectStorage
{
    public Guid Id { get; set; }
    public Guid? AccountId { get; set; }
    public bool? SizeLimitEnabled { get; set; }
    public long? SizeLimitGB { get; set; }
    public long? UsedSpaceBytes { get; set; }
    public long? FreeSpaceBytes { get; set; }
    public bool? EnableImmutability { get; set; }
    public long? ImmutabilityPeriodDays { get; set; }
    public bool? EnableImmutabilityGovernanceMode { get; set; }
    public string S3Folder { get; set; }
    public RESTAmazonBucketS3Compatible AmazonBucketS3Compatible { get; set; }
}

public class RESTServiceInstance
{
}

public class RESTOffice365ConnectionSettings
{
    public bool? UseApplicationOnlyAuth { get; set; }
    public string OfficeOrganizationName { get; set; }
    public string Account { get; set; }
    public bool? GrantAdminAccess { get; set; }
    public bool? UseMfa { get; set; }
    public bool? UseCustomCylenoAADApplication { get; set; }
    public Guid? ApplicationId { get; set; }
    public string ApplicationCertificate { get; set; }
    public string ApplicationCertificateThumbprint { get; set; }
}

public class RESTExchangeSettings
{
    public string ServerName { get; set; }
    public string Username { get; set; }
    public bool? UseSSL { get; set; }
    public bool? SkipCAverification { get; set; }
    public bool? SkipCommonnameverification { get; set; }
    public bool? SkipRevocationcheck { get; set; }
    public bool? GrantImpersonation { get; set; }
    public bool? ConfigureThrottlingpolicy { get; set; }
}

public class RESTSharepointSettings
{
    public string ServerName { get; set; }
    public string Username { get; set; }
    public bool? UseSSL { get; set; }
    public bool? SkipCAverification { get; set; }
    public bool? SkipCommonnameverification { get; set; }
    public bool? SkipRevocationcheck { get; set; }
    public int? ServerPort { get; set; }
    public bool? GrantAccesstositecollections { get; set; }
}

/// <summary>
/// Newtonsoft.Json matches names without regard to case, so odd casing such as IsBackedup or
/// SkipCAverification still binds. The letters themselves must stay as they are.
/// </summary>
public class RestOffice365Organization
{
    public Guid? Id { get; set; }
    public string Name { get; set; }
    public string OfficeName { get; set; }
    public bool? IsBackedup { get; set; }
    public DateTimeOffset? FirstBackuptime { get; set; }
    public DateTimeOffset? LastBackuptime { get; set; }
    public RestOrganizationRegion? Region { get; set; }
    public bool? IsTeamsOnline { get; set; }
    public bool? IsExchangeOnline { get; set; }
    public bool? IsSharePointOnline { get; set; }
    public RESTOffice365ConnectionSettings ExchangeOnlineSettings { get; set; }
    public RESTOffice365ConnectionSettings SharePointOnlineSettings { get; set; }
}

public class RestOnPremisesOrganization
{
    public Guid? Id { get; set; }
    public string Name { get; set; }
    public string OfficeName { get; set; }
    public bool? IsBackedup { get; set; }
    public DateTimeOffset? FirstBackuptime { get; set; }
    public DateTimeOffset? LastBackuptime { get; set; }
    public bool? IsExchange { get; set; }
    public bool? IsSharepoint { get; set; }
    public RESTExchangeSettings ExchangeSettings { get; set; }
    public RESTSharepointSettings SharepointSettings { get; set; }
}

/// <summary>
/// A hybrid organization carries both the cloud properties and the on-premises ones, and either set
/// may be null.
/// </summary>
public class RestHybridOrganization
{
    public Guid? Id { get; set; }
    public string Name { get; set; }
    public string OfficeName { get; set; }
    public bool? IsBackedup { get; set; }
    public DateTimeOffset? FirstBackuptime { get; set; }
    public DateTimeOffset? LastBackuptime { get; set; }
    public RestOrganizationRegion? Region { get; set; }
    public bool? IsTeamsOnline { get; set; }
    public bool? IsExchangeOnline { get; set; }
    public bool? IsSharePointOnline { get; set; }
    public RESTOffice365ConnectionSettings ExchangeOnlineSettings { get; set; }
    public RESTOffice365ConnectionSettings SharePointOnlineSettings { get; set; }
    public bool? IsExchange { get; set; }
    public bool? IsSharepoint { get; set; }
    public RESTExchangeSettings ExchangeSettings { get; set; }
    public RESTSharepointSettings SharepointSettings { get; set; }
}

/// <summary>
/// A backup window: one flag per hour of the week, from the minute offset on.
/// </summary>
public class RESTBackupWindowSettings
{
    /// <summary>
    /// One flag per hour of the week makes 7 × 24 = 168 flags. The list is null when the answer
    /// omits it.
    /// </summary>
    public List<bool> BackupWindow { get; set; }
    public int? MinuteOffset { get; set; }
}

public class RESTBackupRepository
{
    public Guid? Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string Path { get; set; }
    public RESTBackupRepositoryRetentionType? RetentionType { get; set; }
    public RESTBackupRepositoryRetentionPeriodType? RetentionPeriodType { get; set; }
    public int? DailyRetentionPeriod { get; set; }
    public int? MonthlyRetentionPeriod { get; set; }
    public RESTBackupRepositoryYearlyRetentionPeriod? YearlyRetentionPeriod { get; set; }
    public RESTBackupRepositoryRetentionFrequencyType? RetentionFrequencyType { get; set; }
    public string DailyTime { get; set; }
    public RESTBackupRepositoryDailyType? DailyType { get; set; }
    public string MonthlyTime { get; set; }
    public RESTBackupRepositoryMonthlyDaynumber? MonthlyDaynumber { get; set; }
    public RESTBackupRepositoryMonthlyDayofweek? MonthlyDayofweek { get; set; }
    /// <summary>
    /// The only non-nullable flag of the repository, so an absent value reads as false, not
    /// unknown.
    /// </summary>
    public bool IsOutOfSync { get; set; }
    /// <summary>
    /// Both are nullable and in bytes. A used-space figure needs both to be present.
    /// </summary>
    public long? CapacityBytes { get; set; }
    public long? FreeSpaceBytes { get; set; }
    public Guid? ProxyId { get; set; }
    public Guid? ProxyPoolId { get; set; }
    public bool? ObjectStorageEncryptionEnabled { get; set; }
    public Guid? EncryptionKeyId { get; set; }
    public bool? IsLongTerm { get; set; }
}

public class RESTCopyJobSchedulePolicy
{
    public RESTCopyJobSchedulePolicyType? Type { get; set; }
    public RESTCopyJobSchedulePolicyPeriodicallyEvery? PeriodicallyEvery { get; set; }
    public RESTCopyJobSchedulePolicyDailyType? DailyType { get; set; }
    public string DailyTime { get; set; }
    public bool? BackupCopyWindowEnabled { get; set; }
    public RESTBackupWindowSettings BackupCopyWindowSettings { get; set; }
}

public class RESTCopyJob
{
    public Guid? Id { get; set; }
    public Guid? BackupJobId { get; set; }
    public Guid? RepositoryId { get; set; }
    public string Name { get; set; }
    public DateTimeOffset? LastRun { get; set; }
    public DateTimeOffset? NextRun { get; set; }
    public bool? IsEnabled { get; set; }
    public RESTCopyJobLastStatus? LastStatus { get; set; }
    public RESTCopyJobSchedulePolicy SchedulePolicy { get; set; }
}

public class RESTGroup
{
    public string Id { get; set; }
    public string DisplayName { get; set; }
    public string Name { get; set; }
    public string ManagedBy { get; set; }
    public string Site { get; set; }
    public RESTGroupType? Type { get; set; }
    public RESTGroupLocationType LocationType { get; set; }
    /// <summary>
    /// A number here, not an HTTP entity tag string.
    /// </summary>
    public long? ETag { get; set; }
}

public class RESTJobSchedulePolicy
{
    public bool? ScheduleEnabled { get; set; }
    public bool? BackupWindowEnabled { get; set; }
    public RESTBackupWindowSettings BackupWindowSettings { get; set; }
    public RESTJobSchedulePolicyType? Type { get; set; }
    public RESTJobSchedulePolicyDailyType? DailyType { get; set; }
    public string DailyTime { get; set; }
    public RESTBackupWindowSettings PeriodicallyWindowSettings { get; set; }
    public RESTJobSchedulePolicyPeriodicallyEvery? PeriodicallyEvery { get; set; }
    public int? PeriodicallyOffsetMinutes { get; set; }
    public bool? RetryEnabled { get; set; }
    public int? RetryNumber { get; set; }
    public int? RetryWaitInterval { get; set; }
}

public class RESTJob
{
    public Guid? Id { get; set; }
    public Guid? OrganizationId { get; set; }
    public Guid? RepositoryId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public DateTimeOffset? LastRun { get; set; }
    public DateTimeOffset? NextRun { get; set; }
    public bool? IsEnabled { get; set; }
    public RESTJobBackupType? BackupType { get; set; }
    public RESTJobLastStatus? LastStatus { get; set; }
    public RESTJobSchedulePolicy SchedulePolicy { get; set; }
}

public class RESTJobStatistics
{
    public long? ProcessingRateBytesPS { get; set; }
    public long? ProcessingRateItemsPS { get; set; }
    public long? ReadRateBytesPS { get; set; }
    public long? WriteRateBytesPS { get; set; }
    public long? TransferredDataBytes { get; set; }
    public long? ProcessedObjects { get; set; }
    /// <summary>
    /// Not nullable, so an absent bottleneck reads as NA.
    /// </summary>
    public RESTJobStatisticsBottleneck Bottleneck { get; set; }
}

public class RESTJobSession
{
    public Guid Id { get; set; }
    public DateTimeOffset CreationTime { get; set; }
    public DateTimeOffset? EndTime { get; set; }
    public int Progress { get; set; }
    public RESTJobSessionStatus Status { get; set; }
    public int RetryCount { get; set; }
    /// <summary>
    /// Not nullable, so an absent value reads as Guid.Empty, not null.
    /// </summary>
    public Guid MainSessionId { get; set; }
    public bool? JobWillBeRetried { get; set; }
    public string Details { get; set; }
    public Guid RepositoryId { get; set; }
    public Guid? ProxyId { get; set; }
    public Guid? ProxyPoolId { get; set; }
    public RESTJobStatistics Statistics { get; set; }
    /// <summary>
    /// Bound by the JSON name "_links" itself. Renaming the property breaks the mapping.
    /// </summary>
    public RESTLinkHALDictionary _links { get; set; }
    public long? ETag { get; set; }
}

public class RESTLogItem
{
    public Guid Id { get; set; }
    public long Usn { get; set; }
    public RESTLogItemType Type { get; set; }
    public string Message { get; set; }
    public DateTimeOffset CreationTime { get; set; }
    /// <summary>
    /// Not nullable, so a missing end time reads as default(DateTimeOffset), not null.
    /// </summary>
    public DateTimeOffset EndTime { get; set; }
}

/// <summary>
/// One checked component of the server's health report.
/// </summary>
public class RESTHealthReportEntry
{
    public RESTHealthStatus Status { get; set; }
}

public class RESTHealthReport
{
    public RESTHealthStatus Status { get; set; }
    /// <summary>
    /// Keys are the JSON object's property names, one per checked component. The dictionary is null
    /// when the answer has no entries.
    /// </summary>
    public Dictionary<string, RESTHealthReportEntry> Entries { get; set; }
}

public class RESTOrganizationLastSyncState
{
    public DateTimeOffset StartTime { get; set; }
    /// <summary>
    /// Not nullable, unlike the start time of the current sync. A missing end reads as
    /// default(DateTimeOffset).
    /// </summary>
    public DateTimeOffset EndTime { get; set; }
    public RESTOrganizationLastSyncStateType Type { get; set; }
    public RESTOrganizationLastSyncStateResult Result { get; set; }
    public string Error { get; set; }
}

public class RESTOrganizationCurrentSyncState
{
    public DateTimeOffset? ScheduledTime { get; set; }
    public DateTimeOffset? StartTime { get; set; }
    public RESTOrganizationCurrentSyncStateType Type { get; set; }
    public RESTOrganizationCurrentSyncStateStatus Status { get; set; }
}

public class RESTOrganizationSyncState
{
    public Guid OrganizationId { get; set; }
    /// <summary>
    /// Either state is null when the answer omits it, so check before reading it.
    /// </summary>
    public RESTOrganizationLastSyncState LastSyncState { get; set; }
    public RESTOrganizationCurrentSyncState CurrentSyncState { get; set; }
}

public class RESTProxyPool
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// Null when absent, empty when the answer sends an empty array.
    /// </summary>
    public List<Guid> ProxyIds { get; set; }
}

public class RESTProxy
{
    public Guid? Id { get; set; }
    public RESTProxyType Type { get; set; }
    public string HostName { get; set; }
    public string Fqdn { get; set; }
    public string Description { get; set; }
    public int? Port { get; set; }
    public bool? UseInternetProxy { get; set; }
    public RESTProxyStatus Status { get; set; }
    public int? ThreadsNumber { get; set; }
    public bool? EnableNetworkThrottling { get; set; }
    public long? ThrottlingValue { get; set; }
    public RESTProxyThrottlingUnit? ThrottlingUnit { get; set; }
    public RESTProxyInternetProxyType? InternetProxyType { get; set; }
    public RESTProxyOperatingSystem OperatingSystem { get; set; }
    public RESTProxyMaintenanceModeState MaintenanceModeState { get; set; }
    public double? CpuUsagePercent { get; set; }
    public double? MemoryUsagePercent { get; set; }
}

public class RESTUser
{
    public string Id { get; set; }
    public string DisplayName { get; set; }
    public string Name { get; set; }
    public RESTUserType? Type { get; set; }
    public RESTUserLocationType LocationType { get; set; }
    public long? ETag { get; set; }
}

public class RESTTeam
{
    public Guid Id { get; set; }
    public string DisplayName { get; set; }
    public string Description { get; set; }
    public string Mail { get; set; }
    public long? ETag { get; set; }
}

public class RESTSite
{
    public string Id { get; set; }
    public string Url { get; set; }
    public string ParentUrl { get; set; }
    public string Name { get; set; }
    public bool IsCloud { get; set; }
    public bool IsPersonal { get; set; }
    public string Title { get; set; }
    public bool IsAvailable { get; set; }
    public string SiteCollectionError { get; set; }
    public long? ETag { get; set; }
}

public class RESTRestoreSession
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public RESTRestoreSessionType Type { get; set; }
    public DateTimeOffset CreationTime { get; set; }
    public DateTimeOffset? EndTime { get; set; }
    public RESTRestoreSessionState State { get; set; }
    public RESTRestoreSessionResult Result { get; set; }
    public string InitiatedBy { get; set; }
    public string Details { get; set; }
    public string ScopeName { get; set; }
    public string ClientHost { get; set; }
    public string Reason { get; set; }
}

public class RESTRestorePoint
{
    public string Id { get; set; }
    public Guid RepositoryId { get; set; }
    public DateTimeOffset BackupTime { get; set; }
    public Guid JobId { get; set; }
    public Guid RetrievalId { get; set; }
    public Guid OrganizationId { get; set; }
    public bool IsExchange { get; set; }
    public bool IsSharePoint { get; set; }
    public bool IsOneDrive { get; set; }
    public bool IsTeams { get; set; }
    public bool IsLongTermCopy { get; set; }
    public bool IsRetrieved { get; set; }
    public bool IsDeleted { get; set; }
    public DateTimeOffset? ImmutabilityExpiresOn { get; set; }
    public long? ETag { get; set; }
}

/// <summary>
/// A mailbox of a protected user or group.
/// </summary>
public class RESTProtectedMailbox
{
    public string Email { get; set; }
    public string DisplayName { get; set; }
    public bool IsArchive { get; set; }
}

/// <summary>
/// A protected OneDrive or site, counted per user or group.
/// </summary>
public class RESTProtectedItem
{
    public string Id { get; set; }
}

public class RESTProtectedUser
{
    public string Id { get; set; }
    public RESTProtectedUserAccountType AccountType { get; set; }
    public string DisplayName { get; set; }
    /// <summary>
    /// An absent list stays null, while an empty JSON array gives an empty list. Counting
    /// mailboxes, OneDrives or sites must handle both.
    /// </summary>
    public List<RESTProtectedMailbox> Mailboxes { get; set; }
    public List<RESTProtectedItem> OneDrives { get; set; }
    public List<RESTProtectedItem> Sites { get; set; }
}

public class RESTProtectedGroup
{
    public string Id { get; set; }
    public string DisplayName { get; set; }
    public List<RESTProtectedMailbox> Mailboxes { get; set; }
    public List<RESTProtectedItem> Sites { get; set; }
}

public class RESTProtectedSite
{
    public string Id { get; set; }
    public string DisplayName { get; set; }
    public string Url { get; set; }
}

public class RESTProtectedTeam
{
    /// <summary>
    /// A Guid here, while protected sites, users and groups use string ids.
    /// </summary>
    public Guid Id { get; set; }
    public string DisplayName { get; set; }
    public string Description { get; set; }
}

public class RESTLinkHAL
{
    public string Href { get; set; }
}

/// <summary>
/// The _links object of a model: relation name to link.
/// </summary>
public class RESTLinkHALDictionary : Dictionary<string, RESTLinkHAL>
{
}

public class RESTAzureContainer
{
    public string Name { get; set; }
    public AzureStorageEndpointNullable? RegionType { get; set; }
}

public class RESTAmazonBucketS3Aws
{
    public string Name { get; set; }
    public string RegionId { get; set; }
    public string RegionName { get; set; }
    /// <summary>
    /// Not nullable here, unlike RESTAzureContainer.RegionType. An absent value reads as Global.
    /// </summary>
    public AmazonS3AwsRegionType RegionType { get; set; }
}

public class RESTAmazonBucketS3Compatible
{
    public string ServicePoint { get; set; }
    public string CustomRegionId { get; set; }
    public string Name { get; set; }
}
