/*
 * Connection outcomes whose numbers differ from SsrsCheckingResult for the same names, NotAccess
 * being 1 here and 2 there.
 */
namespace Cyleno.Reporter.Shared.Enums
{
    public enum SsrsConnectionResult
    {
        Success = 0,
        NotAccess = 1,
        InvalidRemoteName = 2,
        NotAuthorized = 3,
        NotSupportedVersion = 4,
        ConnectToDatabaseFail = 5,
        ConnectionError = 6,
        OperationTimedOut = 7,
        Error = 8
    }
}
