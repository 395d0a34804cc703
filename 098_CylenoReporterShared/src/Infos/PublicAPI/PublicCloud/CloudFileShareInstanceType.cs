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
        /// Other spellings of the members above that 096's managers use (aliases), and a member that no file
        /// declares: its stored number is unknown, so it takes the next free number.
        /// </summary>
        AwsFsr = EFS,
        AzureFsr = Files,
        AzureBlob = 4,
    }
}
