/*
 * Object storage kinds a backup repository can use, numbered 1 to 7 with Unknown as -1. The
 * members and values match Vb365ObjectStorageRepositoryType one for one.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    public enum Vb365BackupRepositoryObjectStorageType
    {
        Unknown = -1,
        AzureBlob = 1,
        AmazonS3 = 2,
        AmazonS3Compatible = 3,
        AzureBlobArchive = 4,
        AmazonS3Glacier = 5,
        WasabiCloud = 6,
        IbmCloud = 7,
    }
}
