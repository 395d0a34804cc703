namespace Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud
{
    /// <summary>
    /// Unknown is 0; the kinds start at 1.
    /// </summary>
    public enum CloudFileShareInstanceType
    {
        Unknown = 0,
        EFS = 1,
        Files = 2,
        FSx = 3,
        /// <summary>
        /// A member that 096's managers name and no file declares: its stored number is unknown, so it takes the
        /// next free number.
        /// </summary>
        AzureBlob = 4,
    }
}
