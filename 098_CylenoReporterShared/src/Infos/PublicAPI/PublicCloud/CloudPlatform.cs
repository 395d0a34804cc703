/*
 * Cloud providers 0 to 3, with Unknown at 0 as the default.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    public enum CloudPlatform
    {
        Unknown = 0,
        AWS = 1,
        MicrosoftAzure = 2,
        GCP = 3,
    }
}
