namespace MelneRio.Collector.Vbm.Rest.OpenApiV7;

// The server's REST enums (version 7) that the models and EnumConverter read and that the generated files of the
// first commit lack; members as EnumConverter maps them.
// Newtonsoft.Json reads them from their names.

public enum RESTLicenseStatus
{
    /// <summary>
    /// Members are matched by name to the server's strings, so renaming one changes what it reads;
    /// the numbers are only positions.
    /// </summary>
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
/// Same members in the same order as RESTCopyJobLastStatus and RESTJobLastStatus.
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
    Monthly = 0,
    Daily = 1,
    Yearly = 2,
}

public enum RESTBackupRepositoryYearlyRetentionPeriod
{
    /// <summary>
    /// Values are positions, not years: Years5 is 3 and Keep is 7, so the number cannot be used as
    /// a count of years.
    /// </summary>
    Year1 = 0,
    Years2 = 1,
    Years3 = 2,
    Years5 = 3,
    Years7 = 4,
    Years10 = 5,
    Years25 = 6,
    Keep = 7,
}

public enum RESTBackupRepositoryRetentionFrequencyType
{
    Daily = 0,
    Monthly = 1,
}

public enum RESTBackupRepositoryMonthlyDaynumber
{
    First = 0,
    Second = 1,
    Third = 2,
    Fourth = 3,
    Last = 4,
}

public enum RESTBackupRepositoryMonthlyDayofweek
{
    /// <summary>
    /// Numbered as System.DayOfWeek, Sunday 0 to Saturday 6, so a numeric cast between the two
    /// keeps the day.
    /// </summary>
    Sunday = 0,
    Monday = 1,
    Tuesday = 2,
    Wednesday = 3,
    Thursday = 4,
    Friday = 5,
    Saturday = 6,
}

public enum RESTCopyJobLastStatus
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

public enum RESTCopyJobSchedulePolicyType
{
    Immediate = 0,
    Periodically = 1,
    DailyAtTime = 2,
}

/// <summary>
/// Positions, not intervals: Hours1 is 4, so the value cannot stand for a number of minutes.
/// </summary>
public enum RESTCopyJobSchedulePolicyPeriodicallyEvery
{
    Minutes5 = 0,
    Minutes10 = 1,
    Minutes15 = 2,
    Minutes30 = 3,
    Hours1 = 4,
    Hours2 = 5,
    Hours4 = 6,
    Hours8 = 7,
}

/// <summary>
/// The three day groups come first, so Monday is 3 and Sunday 9. This is the same layout as
/// RESTJobSchedulePolicyDailyType.
/// </summary>
public enum RESTCopyJobSchedulePolicyDailyType
{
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

/// <summary>
/// Numbers differ from RESTCopyJobSchedulePolicyType: here Periodically is 0, there it is 1.
/// </summary>
public enum RESTJobSchedulePolicyType
{
    Periodically = 0,
    Daily = 1,
    ManualOnly = 2,
}

public enum RESTJobSchedulePolicyDailyType
{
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

/// <summary>
/// Same members and positions as RESTCopyJobSchedulePolicyPeriodicallyEvery.
/// </summary>
public enum RESTJobSchedulePolicyPeriodicallyEvery
{
    Minutes5 = 0,
    Minutes10 = 1,
    Minutes15 = 2,
    Minutes30 = 3,
    Hours1 = 4,
    Hours2 = 5,
    Hours4 = 6,
    Hours8 = 7,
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

public enum RESTObjectStorageType
{
    AzureBlob = 0,
    AmazonS3 = 1,
    AmazonS3Compatible = 2,
    AzureBlobArchive = 3,
    AmazonS3Glacier = 4,
    WasabiCloud = 5,
    IBMCloud = 6,
}

public enum AmazonS3AwsRegionType
{
    Global = 0,
    USGovernment = 1,
    China = 2,
}

/// <summary>
/// The type itself is an ordinary enum. It is nullable only where a property declares it so, as
/// RESTAzureContainer.RegionType does.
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

public enum RESTRestorePointUserAccountType
{
    User = 0,
    SharedMailbox = 1,
    PublicMailbox = 2,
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

/// <summary>
/// ProxyOffline is the only member, so no other error code from the server has a name here.
/// </summary>
public enum RESTExceptionInfoErrorCode
{
    ProxyOffline = 0,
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
    None = 0,
    Save = 1,
    Export = 2,
    Send = 3,
    Restore = 4,
    View = 5,
}
