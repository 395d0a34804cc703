/*
 * Object storage kinds 0 to 11, numbered apart from BackupRepositoryType2: AmazonS3 is 1 here and
 * 11 there, and S3Compatible is 3 here and 13 there, so convert by name.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories
{
    public enum ObjectStorageType
    {
        Unknown = 0,
        AmazonS3 = 1,
        MicrosoftAzureBlobStorage = 2,
        S3Compatible = 3,
        S3Integrated = 4,
        IBMCloudObjectStorage = 5,
        GoogleCloudStorage = 6,
        AmazonS3Glacier = 7,
        MicrosoftAzureArchiveStorage = 8,
        WasabiCloudStorage = 9,
        CylenoDataCloudVault = 10,
        CloudObjectStorage_11_11 = 11,
    }
}
