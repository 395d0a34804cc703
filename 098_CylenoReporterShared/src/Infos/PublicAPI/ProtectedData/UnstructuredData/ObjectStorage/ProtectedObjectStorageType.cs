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
        /// <summary>
        /// Members that 096's type mapping names and no file declares: their stored numbers are unknown, so they
        /// take the next free numbers.
        /// </summary>
        S3 = 5,
        S3Glacier = 6,
        AzureBlob = 7,
        AzureArchive = 8,
    }
}
