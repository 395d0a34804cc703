/*
 * Repository kinds 0 to 18, repeated unchanged as the first nineteen members of
 * BackupRepositoryType2. RegularRepositoryType shares only 0 to 7 with it: QuantumDXi is 15 here
 * and 8 there.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common
{
    public enum BackupRepositoryType
    {
        Unknown = 0,
        MicrosoftWindows = 1,
        Linux = 2,
        SMB = 3,
        DellEMCDataDomain = 4,
        HPEStoreOnce = 5,
        ExaGrid = 6,
        Cloud = 7,
        Foreign = 8,
        SnapshotOnly = 9,
        ScaleOut = 10,
        AmazonS3 = 11,
        MicrosoftAzureBlobStorage = 12,
        S3Compatible = 13,
        IBMCloudObjectStorage = 14,
        QuantumDXi = 15,
        GoogleCloudStorage = 16,
        AmazonS3Glacier = 17,
        MicrosoftAzureArchiveStorage = 18,
    }
}
