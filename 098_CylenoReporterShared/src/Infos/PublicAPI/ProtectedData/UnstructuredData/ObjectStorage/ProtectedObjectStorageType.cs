namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.ObjectStorage
{
    /// <summary>
    /// Unknown is 0; the storage kinds start at 1.
    /// </summary>
    public enum ProtectedObjectStorageType
    {
        Unknown = 0,
        S3Compatible = 1,
        AmazonS3 = 2,
        AzureBlobContainer = 3,
        GoogleStorage = 4,
    }
}
