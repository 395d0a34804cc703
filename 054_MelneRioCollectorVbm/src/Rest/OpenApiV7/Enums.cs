using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace MelneRio.Collector.Vbm.Rest.OpenApiV7;

/// <summary>
/// Defines an authorization grant type.
/// </summary>
[GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
public enum BodyGrant_type
{
    [EnumMember(Value = @"password")]
    Password = 0,
    [EnumMember(Value = @"refresh_token")]
    Refresh_token = 1,
    [EnumMember(Value = @"urn:ietf:params:oauth:grant-type:jwt-bearer")]
    UrnIetfParamsOauthGrantTypeJwtBearer = 2,
    [EnumMember(Value = @"integration")]
    Integration = 3,
    [EnumMember(Value = @"operator")]
    Operator = 4,
}

/// <summary>
/// An item location type to filter by.
/// </summary>
[GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
public enum LocationFilter
{
    /// <summary>
    /// Indicates that the requested collection contains items located in Microsoft 365 only.
    /// </summary>
    [EnumMember(Value = @"Cloud")]
    Cloud = 0,
    /// <summary>
    /// Indicates that the requested collection contains items located in an on-premises Microsoft organization only.
    /// </summary>
    [EnumMember(Value = @"OnPremises")]
    OnPremises = 1,
    /// <summary>
    /// Indicates that the requested collection contains items located in a hybrid Microsoft organization only.
    /// </summary>
    [EnumMember(Value = @"Hybrid")]
    Hybrid = 2,
    /// <summary>
    /// Indicates that the requested collection contains items located in Microsoft 365 or a hybrid Microsoft organization.
    /// </summary>
    [EnumMember(Value = @"CloudOrHybrid")]
    CloudOrHybrid = 3,
    /// <summary>
    /// Indicates that the requested collection contains items located in an on-premises Microsoft organization or a hybrid Microsoft organization.
    /// </summary>
    [EnumMember(Value = @"OnPremisesOrHybrid")]
    OnPremisesOrHybrid = 4,
    /// <summary>
    /// Indicates that the requested collection contains items located in Microsoft 365 or an on-premises Microsoft organization.
    /// </summary>
    [EnumMember(Value = @"Any")]
    Any = 5,
}

/// <summary>
/// An item location type by which to sort (use only with the createdSince query parameter).
/// </summary>
[GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
public enum LocationFilter3
{
    /// <summary>
    /// The requested collection includes items located in Microsoft 365.
    /// </summary>
    [EnumMember(Value = @"Cloud")]
    Cloud = 0,
    /// <summary>
    /// The requested collection includes items located in an on-premises Microsoft organization.
    /// </summary>
    [EnumMember(Value = @"OnPremises")]
    OnPremises = 1,
    /// <summary>
    /// The requested collection includes items located in a hybrid Microsoft organization.
    /// </summary>
    [EnumMember(Value = @"Hybrid")]
    Hybrid = 2,
    /// <summary>
    /// The requested collection includes items located in Microsoft 365 or a hybrid Microsoft organization.
    /// </summary>
    [EnumMember(Value = @"CloudOrHybrid")]
    CloudOrHybrid = 3,
    /// <summary>
    /// The requested collection includes items located in an on-premises Microsoft organization or a hybrid Microsoft organization.
    /// </summary>
    [EnumMember(Value = @"OnPremisesOrHybrid")]
    OnPremisesOrHybrid = 4,
    /// <summary>
    /// The requested collection includes items located in Microsoft 365 or an on-premises Microsoft organization.
    /// </summary>
    [EnumMember(Value = @"Any")]
    Any = 5,
}

/// <summary>
/// A backup item type.
/// </summary>
[GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
public enum RESTBackupItemType
{
    [EnumMember(Value = @"Mailbox")]
    Mailbox = 0,
    [EnumMember(Value = @"OneDrive")]
    OneDrive = 1,
    [EnumMember(Value = @"Site")]
    Site = 2,
    [EnumMember(Value = @"Team")]
    Team = 3,
    [EnumMember(Value = @"User")]
    User = 4,
    [EnumMember(Value = @"Group")]
    Group = 5,
}

/// <summary>
/// A daily type.
/// </summary>
[GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
public enum RESTBackupRepositoryDailyType
{
    /// <summary>
    /// Daily backups run during the week, every day.
    /// </summary>
    [EnumMember(Value = @"Everyday")]
    Everyday = 0,
    /// <summary>
    /// Daily backups run on workdays.
    /// </summary>
    [EnumMember(Value = @"Workdays")]
    Workdays = 1,
    /// <summary>
    /// Daily backups run on weekends.
    /// </summary>
    [EnumMember(Value = @"Weekends")]
    Weekends = 2,
    /// <summary>
    /// Daily backups run on Mondays.
    /// </summary>
    [EnumMember(Value = @"Monday")]
    Monday = 3,
    /// <summary>
    /// Daily backups run on Tuesdays.
    /// </summary>
    [EnumMember(Value = @"Tuesday")]
    Tuesday = 4,
    /// <summary>
    /// Daily backups run on Wednesdays.
    /// </summary>
    [EnumMember(Value = @"Wednesday")]
    Wednesday = 5,
    /// <summary>
    /// Daily backups run on Thursdays.
    /// </summary>
    [EnumMember(Value = @"Thursday")]
    Thursday = 6,
    /// <summary>
    /// Daily backups run on Fridays.
    /// </summary>
    [EnumMember(Value = @"Friday")]
    Friday = 7,
    /// <summary>
    /// Daily backups run on Saturdays.
    /// </summary>
    [EnumMember(Value = @"Saturday")]
    Saturday = 8,
    /// <summary>
    /// Daily backups run on Sundays.
    /// </summary>
    [EnumMember(Value = @"Sunday")]
    Sunday = 9,
}
