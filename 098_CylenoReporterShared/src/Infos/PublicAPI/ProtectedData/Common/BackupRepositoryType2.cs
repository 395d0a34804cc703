namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common
{
    /// <summary>
    /// Published as BackupRepositoryType. It adds 19 to 26 after the shared range, and new members
    /// must keep being added at the end.
    /// </summary>
    [CustomSwaggerSchema(Name = "BackupRepositoryType")]
    public enum BackupRepositoryType2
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
        NFS = 19,
        S3Integrated = 20,
        GoogleCloudArchiveStorage = 21,
        LinuxHardened = 22,
        WasabiCloudStorage = 23,
        InfinidatInfiniGuard = 24,
        FujitsuCS800 = 25,
        CylenoDataCloudVault = 26,
    }
}
