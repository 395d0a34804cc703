namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    /// <summary>
    /// The values match CloudPlatform values 0 to 2.
    /// </summary>
    public enum CloudNetworksPlatform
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
