namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    /// <summary>
    /// GCP (3) is missing from the file share and network platform lists.
    /// </summary>
    public enum CloudPlatform
    {
        Unknown = 0,
        AWS = 1,
        MicrosoftAzure = 2,
        GCP = 3,
        /// <summary>
        /// Other spellings of the members above that 096's managers use (aliases).
        /// </summary>
        Aws = AWS,
        Azure = MicrosoftAzure,
        Google = GCP,
    }
}
