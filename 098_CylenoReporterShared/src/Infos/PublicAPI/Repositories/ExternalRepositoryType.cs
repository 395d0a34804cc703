/*
 * AmazonS3 1 and MicrosoftAzureBlobStorage 2 match ObjectStorageType, but GoogleCloudStorage is 3
 * here and 6 there.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Repositories
{
    public enum ExternalRepositoryType
    {
        Unknown = 0,
        AmazonS3 = 1,
        MicrosoftAzureBlobStorage = 2,
        GoogleCloudStorage = 3,
        AmazonGlacier = 4,
        GoogleCloudArchiveStorage = 5,
        MicrosoftAzureArchiveStorage = 6,
    }
}
