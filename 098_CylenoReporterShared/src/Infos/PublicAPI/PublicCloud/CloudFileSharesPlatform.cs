/*
 * Same 0 to 2 as CloudPlatform, which alone adds GCP at 3.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    public enum CloudFileSharesPlatform
    {
        Unknown = 0,
        AWS = 1,
        MicrosoftAzure = 2,
    }
}
