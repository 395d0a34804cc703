namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    /// <summary>
    /// The values match the same members of CloudPlatform and CloudNetworksPlatform.
    /// </summary>
    public enum CloudFileSharesPlatform
    {
        Unknown = 0,
        AWS = 1,
        MicrosoftAzure = 2,
        /// <summary>
        /// Other spellings of the members above that 096's managers use (aliases).
        /// </summary>
        Aws = AWS,
        Azure = MicrosoftAzure,
    }
}
