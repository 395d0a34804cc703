namespace Cyleno.ServiceNow.Client;

/// <summary>
/// The incident states as the table API gives them in the integer "state" field. Later states count as
/// finished (callers compare with Resolved).
/// </summary>
public enum SNowIncidentState
{
    New = 1,
    InProgress = 2,
    OnHold = 3,
    Resolved = 6,
    Closed = 7,
    Canceled = 8
}

/// <summary>
/// The task "urgency" choice values.
/// </summary>
public enum SNowIncidentUrgency
{
    High = 1,
    Medium = 2,
    Low = 3
}

/// <summary>
/// The task "impact" choice values.
/// </summary>
public enum SNowIncidentImpact
{
    High = 1,
    Medium = 2,
    Low = 3
}

/// <summary>
/// The kind of failure an SNowException reports; Undefined is the default.
/// </summary>
public enum SNowErrorTypes
{
    Undefined,
    ConnectionError,
    AuthenticationError,
    OptionalAuthenticationError,
    CertificateError,
    CertificateValidationError,
    ConfigurationError,
    InvalidOperationError,
    NotFoundError,
    FileError,
    InternalRestError,
    InstanceHibernated,
    UpdateErrorDueToWrongCloseCodeException
}

/// <summary>
/// Gives the login and password kept under a stored credential id (SNowClientOptions.InstanceStoredCredentials).
/// </summary>
public delegate SNowBasicCredentials GetStoredCredentialDelegate(long credentialId);
