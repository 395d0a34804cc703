/*
 * Names the claim and token name used when issuing reporter tokens.
 */
namespace Cyleno.Reporter.CachingService.Authentication;

internal class Constants
{
    public const string CrAppIdClaimName = "CrAppId";
    public const string ServiceNameJwtToken = "CylenoReporterCachingService";
}
