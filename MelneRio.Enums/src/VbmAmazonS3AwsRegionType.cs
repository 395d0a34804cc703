namespace MelneRio.Enums
{
    /// <summary>
    /// AmazonS3AwsRegionType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmAmazonS3AwsRegionType
    {
        Global = 0,
        USGovernment = 1,
        China = 2,
    }
}
