/*
 * Check outcomes; the same names carry other numbers in SsrsConnectionResult, where Error is 8, so
 * convert between them by name.
 */
namespace Cyleno.Reporter.Shared.Enums
{
    public enum SsrsCheckingResult
    {
        Success = 0,
        Error = 1,
        NotAccess = 2,
        InvalidRemoteName = 3,
        NotAuthorized = 4,
        NotSupportedVersion = 5,
        OperationTimedOut = 6,
        ConnectionError = 7,
        ConnectToDatabaseFail = 8,
	    UntrustedCertificate = 9
    }
}
