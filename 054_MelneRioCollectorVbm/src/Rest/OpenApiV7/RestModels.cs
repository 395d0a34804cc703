using Newtonsoft.Json;

namespace MelneRio.Collector.Vbm.Rest.OpenApiV7;

// The server's REST models (version 7) that the collector's models read and that the generated files of the first
// commit lack, with only the properties the collector reads; Newtonsoft.Json fills them from the answer's camelCase names.

public class RESTAction
{
}

/// <summary>
/// Classes with no properties are kept for their type only; Newtonsoft by default skips answer
/// fields with no matching property.
/// </summary>
public class RESTAmazonBucketS3Aws
{
    public string Name { get; set; }
    public string RegionId { get; set; }
    public string RegionName { get; set; }
    /// <summary>
    /// Not nullable: an absent regionType reads as Global, the 0 member, and cannot be told apart
    /// from a real Global.
    /// </summary>
    public AmazonS3AwsRegionType RegionType { get; set; }
}

public class RESTAmazonBucketS3Compatible
{
    public string ServicePoint { get; set; }
    public string CustomRegionId { get; set; }
    public string Name { get; set; }
}

public class RESTAmazonInstanceType
{
}

public class RESTAmazonSecurityGroup
{
}

public class RESTAmazonSubnet
{
}

public class RESTAmazonVpc
{
}

public class RESTAzureContainer
{
    public string Name { get; set; }
    /// <summary>
    /// Nullable, so an absent or null regionType stays null rather than reading as Global.
    /// </summary>
    public AzureStorageEndpointNullable? RegionType { get; set; }
}

public class RESTAzureResourceGroup
{
}

public class RESTAzureSubnet
{
}

public class RESTAzureSubscription
{
}

public class RESTAzureVirtualMachineSize
{
}

public class RESTAzureVirtualNetwork
{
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

/// <summary>
/// No members, so no name in an answer can map to this type.
/// </summary>
public enum RESTMonthlyReportInterval
{

}

public enum RESTReportParametersReportStatus
{

}

public class RESTServiceAccountInfo
{
}

public class RESTServiceInstance
{
    public Guid InstallationId { get; set; }
    public string Version { get; set; }
}

public class RESTOffice365ConnectionSettings
{
    /// <summary>
    /// Nullable flags keep "not given" apart from false; this holds for every bool? in these
    /// models.
    /// </summary>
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
    /// <summary>
    /// The odd casing needs no change: Newtonsoft matches member names without regard to case, so
    /// only the letters must agree with the answer's.
    /// </summary>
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
/// Carries the online members of RestOffice365Organization and the on-premises members of
/// RestOnPremisesOrganization together.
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
    /// One flag per hour of the week gives 7 × 24 = 168 elements. Element i stands for hour i
    /// counted from the window's start.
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
    /// Not nullable: an absent isOutOfSync reads as false.
    /// </summary>
    public bool IsOutOfSync { get; set; }
    /// <summary>
    /// Sizes are long because byte counts pass int's limit of 2,147,483,647, which is about 2 GiB.
    /// </summary>
    public long? CapacityBytes { get; set; }
    public long? FreeSpaceBytes { get; set; }
    public Guid? ProxyId { get; set; }
    public Guid? ObjectStorageId { get; set; }
    public string ObjectStorageCachePath { get; set; }
    public bool? ObjectStorageEncryptionEnabled { get; set; }
    public Guid? EncryptionKeyId { get; set; }
    public bool? IsLongTerm { get; set; }
}

public class RESTCopyJobSchedulePolicy
{
    public RESTCopyJobSchedulePolicyType? Type { get; set; }
    public RESTCopyJobSchedulePolicyPeriodicallyEvery? PeriodicallyEvery { get; set; }
    public RESTCopyJobSchedulePolicyDailyType? DailyType { get; set; }
    /// <summary>
    /// Times stay as the server's text and are not parsed here.
    /// </summary>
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
    public Guid? RepositoryId { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public DateTimeOffset? LastRun { get; set; }
    public DateTimeOffset? NextRun { get; set; }
    public bool? IsEnabled { get; set; }
    public RESTJobBackupType? BackupType { get; set; }
    public RESTJobLastStatus? LastStatus { get; set; }
    public RESTJobSchedulePolicy SchedulePolicy { get; set; }
    /// <summary>
    /// The property name is the answer's key "_links" itself, with no attribute mapping it, so
    /// renaming it loses the links.
    /// </summary>
    public RESTLinkHALDictionary _links { get; set; }
}

public class RESTJobGroupItem
{
    public RESTGroup Group { get; set; }
    public bool? Members { get; set; }
    public bool? MemberMailbox { get; set; }
    public bool? MemberArchiveMailbox { get; set; }
    public bool? MemberOnedrive { get; set; }
    public bool? MemberSite { get; set; }
    public bool? Mailbox { get; set; }
    public bool? GroupSite { get; set; }
}

public class RESTJobUserItem
{
    public RESTUser User { get; set; }
    public bool? Mailbox { get; set; }
    public bool? OneDrive { get; set; }
    public bool? ArchiveMailbox { get; set; }
    public bool? PersonalSite { get; set; }
}

public class RESTJobSiteItem
{
    public RESTSite Site { get; set; }
}

public class RESTJobOrganizationItem
{
    public bool? Mailbox { get; set; }
    public bool? OneDrive { get; set; }
    public bool? ArchiveMailbox { get; set; }
    public bool? Sites { get; set; }
    public bool? Teams { get; set; }
    public bool? TeamsChats { get; set; }
}

public class RESTJobTeamItem
{
    public RESTTeam Team { get; set; }
    public bool? TeamsChats { get; set; }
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
    /// Not nullable: an absent bottleneck reads as NA.
    /// </summary>
    public RESTJobStatisticsBottleneck Bottleneck { get; set; }
}

public class RESTJobSession
{
    public Guid Id { get; set; }
    public DateTimeOffset CreationTime { get; set; }
    /// <summary>
    /// EndTime alone is nullable here. Other absent fields take their defaults: Progress 0, Status
    /// Stopped, CreationTime DateTimeOffset.MinValue.
    /// </summary>
    public DateTimeOffset? EndTime { get; set; }
    public int Progress { get; set; }
    public RESTJobSessionStatus Status { get; set; }
    public int RetryCount { get; set; }
    public Guid MainSessionId { get; set; }
    public bool? JobWillBeRetried { get; set; }
    public string Details { get; set; }
    public Guid RepositoryId { get; set; }
    public RESTJobStatistics Statistics { get; set; }
    public RESTLinkHALDictionary _links { get; set; }
}

public class RESTLogItem
{
    public Guid Id { get; set; }
    public long Usn { get; set; }
    public string Title { get; set; }
    public DateTimeOffset CreationTime { get; set; }
    /// <summary>
    /// Unlike RESTJobSession.EndTime this one is not nullable, so an absent end reads as
    /// DateTimeOffset.MinValue.
    /// </summary>
    public DateTimeOffset EndTime { get; set; }
}

public class RESTJobSessionObject
{
    public string Id { get; set; }
    public RESTJobSessionObjectType Type { get; set; }
    public RESTJobSessionObjectStatus Status { get; set; }
}

public class RESTUser
{
    public string Id { get; set; }
    public string DisplayName { get; set; }
    public string Name { get; set; }
    public RESTUserType? Type { get; set; }
    /// <summary>
    /// Type is nullable but LocationType is not, so an absent location reads as OnPremises;
    /// RESTGroup does the same.
    /// </summary>
    public RESTUserLocationType LocationType { get; set; }
}

public class RESTTeam
{
    /// <summary>
    /// Id is a Guid here, while users, groups and sites use strings; an id that is not a GUID fails
    /// to read.
    /// </summary>
    public Guid Id { get; set; }
    public string DisplayName { get; set; }
    public string Description { get; set; }
    public string Mail { get; set; }
}

public class RESTSite
{
    public string Id { get; set; }
    public string Url { get; set; }
    public string ParentUrl { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// Not nullable: each absent flag reads as false.
    /// </summary>
    public bool IsCloud { get; set; }
    public bool IsPersonal { get; set; }
    public string Title { get; set; }
    public bool IsAvailable { get; set; }
    public string SiteCollectionError { get; set; }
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
}

public class RESTRestorePointUser
{
    public string Id { get; set; }
    public string AccountId { get; set; }
    public RESTRestorePointUserAccountType AccountType { get; set; }
    public string DisplayName { get; set; }
    public string Email { get; set; }
    public string ArchiveName { get; set; }
    public bool IsMailboxBackedUp { get; set; }
    public bool IsOneDriveBackedUp { get; set; }
    public bool IsArchiveBackedUp { get; set; }
    public bool IsPersonalSiteBackedUp { get; set; }
}

public class RESTRestorePointTeam
{
    public Guid? Id { get; set; }
    public string DisplayName { get; set; }
    public string Description { get; set; }
}

public class RESTRestorePointSite
{
    public string SiteId { get; set; }
    public string Name { get; set; }
    public string Url { get; set; }
}

public class RESTRestorePointGroup
{
    public string Id { get; set; }
    public string AccountId { get; set; }
    public string DisplayName { get; set; }
    public string Email { get; set; }
    public bool IsMailboxBackedUp { get; set; }
    public bool IsSiteBackedUp { get; set; }
}

public class RESTProxy
{
    public Guid? Id { get; set; }
    /// <summary>
    /// Type and Status are not nullable. An absent type reads as Local and an absent status as
    /// Online, the 0 members.
    /// </summary>
    public RESTProxyType Type { get; set; }
    public string HostName { get; set; }
    public string Fqdn { get; set; }
    public string Description { get; set; }
    public int? Port { get; set; }
    public bool? UseInternetProxy { get; set; }
    public RESTProxyStatus Status { get; set; }
    public int? ThreadsNumber { get; set; }
    public bool? EnableNetworkThrottling { get; set; }
    /// <summary>
    /// Meaningful only with ThrottlingUnit, which says whether it counts Mbps, MBs or KBs.
    /// </summary>
    public long? ThrottlingValue { get; set; }
    public RESTProxyThrottlingUnit? ThrottlingUnit { get; set; }
    public RESTProxyInternetProxyType? InternetProxyType { get; set; }
}
