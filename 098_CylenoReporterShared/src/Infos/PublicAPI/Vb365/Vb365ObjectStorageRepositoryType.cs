/*
 * Object storage repository kinds numbered 1 to 7, with Unknown at -1. The members and values are
 * the same as in Vb365BackupRepositoryObjectStorageType.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    public enum Vb365ObjectStorageRepositoryType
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
