namespace MelneRio.Collector.Vbm.Rest;

/// <summary>
/// InvalidResponseContentType code is an exception for data marshaling issues that doesn't have a business logic error code.
/// </summary>
public enum VbmErrorCode
{
    InvalidResponseContentType = -1,
    /// <summary>
    /// ProxyOffline is 0, so a default-initialised code reads as ProxyOffline.
    /// </summary>
    ProxyOffline = 0,
    OutdatedChangeToken = 1,
    ResourceAccessDenied = 2,
    ResourceNotFound = 3,
    ParameterValidationFailure = 4,
    OrganizationTransfer = 5,
    RepositoryOwnerChangeTooManyLinks = 6,
    // Added for the restore point loader (v7), which names it; the server's number for it is unknown.
    RepositoryIsNotAvailable = 7
}
