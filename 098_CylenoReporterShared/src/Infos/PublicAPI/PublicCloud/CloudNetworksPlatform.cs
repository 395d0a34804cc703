/*
 * Equals CloudPlatform from 0 to 2 and has no GCP member.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    public enum CloudNetworksPlatform
    {
        Unknown = 0,
        AWS = 1,
        MicrosoftAzure = 2,
    }
}
