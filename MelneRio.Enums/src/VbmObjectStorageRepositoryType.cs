namespace MelneRio.Enums
{
    /// <summary>
    /// ObjectStorageRepositoryType of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmObjectStorageRepositoryType
    {
        AzureBlob = 0,
        AmazonS3 = 1,
        AmazonS3Compatible = 2,
        AzureBlobArchive = 3,
        AmazonS3Glacier = 4,
        WasabiCloud = 5,
        IBMCloud = 6,
    }
}
