/*
 * Carries the schema name BackupRepositoryType and equals that enum from 0 to 18, then extends it
 * with more kinds up to 43. So every BackupRepositoryType value casts here unchanged, but values
 * above 18 have no name there.
 */
namespace Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common
{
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
        /// <summary>
        /// From 19 on, the numbers differ from RegularRepositoryType: NFS is 19 here and 10 there,
        /// and LinuxHardened is 22 here and 9 there.
        /// </summary>
        NFS = 19,
        S3Integrated = 20,
        GoogleCloudArchiveStorage = 21,
        LinuxHardened = 22,
        WasabiCloudStorage = 23,
        InfinidatInfiniGuard = 24,
        FujitsuCS800 = 25,
        CylenoDataCloudVault = 26,
        /// <summary>
        /// Members that 096's repository type mapping names and no file declares: their stored numbers are unknown,
        /// so they take the next free numbers.
        /// </summary>
        LinuxLocal = 27,
        LinuxShareFolder = 28,
        WindowsLocal = 29,
        WindowsShareFolder = 30,
        DataDomainShare = 31,
        Azure = 32,
        Aws = 33,
        NasBackup = 34,
        OracleRmanShare = 35,
        /// <summary>
        /// Exagrid at 36 and ExaGrid at 6 differ only in letter case, so a name match that ignores
        /// case meets both.
        /// </summary>
        Exagrid = 36,
        Hpe3Par = 37,
        HpeStoreOnceIntegration = 38,
        CifsLegacyProxy = 39,
        DeviceHardLink = 40,
        NetAppNasAgent = 41,
        NetAppFpolicySecureServer = 42,
        NetAppFpolicyNonSecureServer = 43,
    }
}
