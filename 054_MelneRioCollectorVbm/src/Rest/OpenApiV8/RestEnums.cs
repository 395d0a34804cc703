namespace MelneRio.Collector.Vbm.Rest.OpenApiV8;

// The server's REST enums (version 8) that the models and EnumConverter read and that the generated files of the
// first commit lack; members as EnumConverter maps them, in the order of version 7 since EnumConverter casts them to it.
// Newtonsoft.Json reads them from their names.

public enum RESTJobSchedulePolicyPeriodicallyEvery
{
    /// <summary>
    /// A member's value is its position, not a length: Hours1 is 4 and Minutes30 is 3.
    /// EnumConverter casts these numbers, so inserting or reordering members shifts every later
    /// one.
    /// </summary>
    Minutes5 = 0,
    Minutes10 = 1,
    Minutes15 = 2,
    Minutes30 = 3,
    Hours1 = 4,
    Hours2 = 5,
    Hours4 = 6,
    Hours8 = 7,
    Hours12 = 8,
}

/// <summary>
/// The numbers here follow the cast in EnumConverter, not the server's order. A new member goes
/// last so the existing values stay put.
/// </summary>
public enum RESTExceptionInfoErrorCode
{
    ProxyOffline = 0,
    OutdatedChangeToken = 1,
    ResourceAccessDenied = 2,
    ResourceNotFound = 3,
    ParameterValidationFailure = 4,
    OrganizationTransfer = 5,
    RepositoryOwnerChangeTooManyLinks = 6,
}

public enum RESTLogItemType
{
    Running = 0,
    Warning = 1,
    Error = 2,
    Success = 3,
    Stop = 4,
}

public enum RESTProtectedUserAccountType
{
    User = 0,
    SharedMailbox = 1,
    PublicMailbox = 2,
}

public enum RESTProxyOperatingSystem
{
    Windows = 0,
    Linux = 1,
}

public enum RESTProxyMaintenanceModeState
{
    Disabled = 0,
    Enabling = 1,
    Enabled = 2,
}

public enum RESTHealthStatus
{
    /// <summary>
    /// Unhealthy is 0. A report entry whose status is absent from the answer therefore reads as
    /// Unhealthy, not Healthy.
    /// </summary>
    Unhealthy = 0,
    Healthy = 1,
}

public enum RESTOrganizationLastSyncStateType
{
    Incremental = 0,
    Full = 1,
}

public enum RESTOrganizationLastSyncStateResult
{
    Success = 0,
    Error = 1,
}

public enum RESTOrganizationCurrentSyncStateType
{
    Incremental = 0,
    Full = 1,
}

public enum RESTOrganizationCurrentSyncStateStatus
{
    Queued = 0,
    Running = 1,
}

public enum RESTLicenseStatus
{
    Valid = 0,
    Expired = 1,
}

public enum RESTLicenseType
{
    Subscription = 0,
    Evaluation = 1,
    NFR = 2,
    Rental = 3,
    Community = 4,
    AwsPrivateOffer = 5,
}

public enum RESTLicensedUserLicenseState
{
    Licensed = 0,
    New = 1,
    TemporarilyAssigned = 2,
    Exceeded = 3,
}

/// <summary>
/// Same members and values as RESTJobLastStatus. Keep both in step so a status reads the same from
/// a session and from a job.
/// </summary>
public enum RESTJobSessionStatus
{
    Stopped = 0,
    Running = 1,
    Success = 2,
    Failed = 3,
    Warning = 4,
    NotConfigured = 5,
    Disconnected = 6,
    Queued = 7,
}

public enum RESTJobStatisticsBottleneck
{
    NA = 0,
    Detecting = 1,
    Source = 2,
    Target = 3,
}

public enum RESTBackupRepositoryRetentionType
{
    ItemLevel = 0,
    SnapshotBased = 1,
}

public enum RESTBackupRepositoryRetentionPeriodType
{
    /// <summary>
    /// Monthly comes before Daily here. Code that assumes alphabetical or length order gets the
    /// wrong member.
    /// </summary>
    Monthly = 0,
    Daily = 1,
    Yearly = 2,
}

public enum RESTBackupRepositoryRetentionFrequencyType
{
    Daily = 0,
    Monthly = 1,
}

public enum RESTBackupRepositoryMonthlyDayofweek
{
    /// <summary>
    /// Sunday 0 to Saturday 6 matches System.DayOfWeek number for number, unlike
    /// RESTJobSchedulePolicyDailyType.
    /// </summary>
    Sunday = 0,
    Monday = 1,
    Tuesday = 2,
    Wednesday = 3,
    Thursday = 4,
    Friday = 5,
    Saturday = 6,
}

public enum RESTCopyJobSchedulePolicyType
{
    Immediate = 0,
    Periodically = 1,
    DailyAtTime = 2,
}

public enum RESTGroupType
{
    Office365 = 0,
    Security = 1,
    Distribution = 2,
    DynamicDistribution = 3,
}

public enum RESTGroupLocationType
{
    OnPremises = 0,
    Cloud = 1,
    Hybrid = 2,
}

public enum RESTJobBackupType
{
    EntireOrganization = 0,
    SelectedItems = 1,
}

public enum RESTJobLastStatus
{
    Stopped = 0,
    Running = 1,
    Success = 2,
    Failed = 3,
    Warning = 4,
    NotConfigured = 5,
    Disconnected = 6,
    Queued = 7,
}

public enum RESTJobSchedulePolicyType
{
    Periodically = 0,
    Daily = 1,
    ManualOnly = 2,
}

public enum RESTJobSchedulePolicyDailyType
{
    /// <summary>
    /// The three group values come first, so Monday is 3 and Sunday is 9. Casting to DayOfWeek
    /// would be wrong.
    /// </summary>
    Everyday = 0,
    Workdays = 1,
    Weekends = 2,
    Monday = 3,
    Tuesday = 4,
    Wednesday = 5,
    Thursday = 6,
    Friday = 7,
    Saturday = 8,
    Sunday = 9,
}

public enum RESTJobBackupItemType
{
    Group = 0,
    User = 1,
    Site = 2,
    PartialOrganization = 3,
    PersonalSites = 4,
    OneDriveFolders = 5,
    Team = 6,
}

public enum RESTGroupMemberType
{
    Unknown = 0,
    User = 1,
    Group = 2,
}

public enum AmazonS3AwsRegionType
{
    Global = 0,
    USGovernment = 1,
    China = 2,
}

/// <summary>
/// Only the property type makes it nullable, as in RESTAzureContainer.RegionType; the enum itself
/// has no null member.
/// </summary>
public enum AzureStorageEndpointNullable
{
    Global = 0,
    Germany = 1,
    China = 2,
    Government = 3,
}

public enum RestOrganizationType
{
    Office365 = 0,
    OnPremises = 1,
    Hybrid = 2,
}

public enum RestOrganizationRegion
{
    Worldwide = 0,
    Germany = 1,
    China = 2,
    USDefence = 3,
    USGovernment = 4,
}

public enum RESTProxyType
{
    Local = 0,
    Domain = 1,
    Workgroup = 2,
}

public enum RESTProxyStatus
{
    Online = 0,
    Offline = 1,
}

public enum RESTProxyThrottlingUnit
{
    Mbps = 0,
    MBs = 1,
    KBs = 2,
}

public enum RESTProxyInternetProxyType
{
    FromManagementServer = 0,
    Custom = 1,
}

public enum RESTUserType
{
    User = 0,
    Shared = 1,
    Public = 2,
}

public enum RESTUserLocationType
{
    OnPremises = 0,
    Cloud = 1,
    Hybrid = 2,
}

public enum RESTJobSessionObjectType
{
    Group = 0,
    User = 1,
    Site = 2,
    Team = 3,
}

public enum RESTJobSessionObjectStatus
{
    Success = 0,
    Warning = 1,
    Failed = 2,
}

public enum RESTRestoreSessionType
{
    Vex = 0,
    Veod = 1,
    Vesp = 2,
    Vet = 3,
}

public enum RESTRestoreSessionState
{
    Working = 0,
    Stopped = 1,
}

public enum RESTRestoreSessionResult
{
    Success = 0,
    Warning = 1,
    Failed = 2,
}

public enum RESTRestoreSessionEventType
{
    /// <summary>
    /// None is 0, which is also what an event reads as when its type is absent.
    /// </summary>
    None = 0,
    Save = 1,
    Export = 2,
    Send = 3,
    Restore = 4,
    View = 5,
}

public enum RESTRestoreSessionEventStatus
{
    Running = 0,
    Success = 1,
    Warning = 2,
    Failed = 3,
    Cancelled = 4,
    Skipped = 5,
}
