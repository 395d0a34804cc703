using System;
using System.Collections.Generic;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.AzureVms;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudFileShares;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.CloudVm;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Computer;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Applications;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm;
using Cyleno.Reporter.Shared.Infos.PublicAPI.PublicCloud;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.FileShare;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.UnstructuredData.ObjectStorage;
using System.Runtime.ExceptionServices;

namespace Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;

public static partial class TypeMappingHelper
{


    /// <summary>
    /// Codes 0 to 33 follow the raw repository type numbering. Several codes share a result: 5 and
    /// 11 give DataDomainShare, 12 and 15 give Exagrid, 13 and 16 give Hpe3Par, and 21 and 24 give
    /// NetAppNasAgent. So the mapping cannot be reversed back to one code.
    /// </summary>
    public static BackupRepositoryType2 GetBackupRepositoryType(int? backupRepositoryType)
    {
        if (!backupRepositoryType.HasValue)
        {
            return BackupRepositoryType2.Unknown;
        }

        // The switch has no default, so any code without a case falls through to the return after
        // it.
        switch (backupRepositoryType.Value)
        {
            case 0:
                return BackupRepositoryType2.Unknown;
            case 1:
                return BackupRepositoryType2.LinuxLocal;
            case 2:
                return BackupRepositoryType2.LinuxShareFolder;
            case 3:
                return BackupRepositoryType2.WindowsLocal;
            case 4:
                return BackupRepositoryType2.WindowsShareFolder;
            case 5:
                return BackupRepositoryType2.DataDomainShare;
            case 6:
                return BackupRepositoryType2.S3Compatible;
            case 7:
                return BackupRepositoryType2.Azure;
            case 8:
                return BackupRepositoryType2.Aws;
            case 9:
                return BackupRepositoryType2.NasBackup;
            case 10:
                return BackupRepositoryType2.OracleRmanShare;
            case 11:
                return BackupRepositoryType2.DataDomainShare;
            case 12:
                return BackupRepositoryType2.Exagrid;
            case 13:
                return BackupRepositoryType2.Hpe3Par;
            case 14:
                return BackupRepositoryType2.HpeStoreOnceIntegration;
            case 15:
                return BackupRepositoryType2.Exagrid;
            case 16:
                return BackupRepositoryType2.Hpe3Par;
            case 17:
                return BackupRepositoryType2.CifsLegacyProxy;
            case 18:
                return BackupRepositoryType2.DeviceHardLink;
            case 19:
                return BackupRepositoryType2.Tivoli;
            // Codes 20, 26 and 28 are deliberately reported as Unknown even though they are known
            // codes. Null, 0 and anything above 33 also give Unknown.
            case 20:
                return BackupRepositoryType2.Unknown; //TivoliAgent is in another table
            case 21:
                return BackupRepositoryType2.NetAppNasAgent;
            case 22:
                return BackupRepositoryType2.NetAppFpolicySecureServer;
            case 23:
                return BackupRepositoryType2.NetAppFpolicyNonSecureServer;
            case 24:
                return BackupRepositoryType2.NetAppNasAgent;
            case 25:
                return BackupRepositoryType2.BackblazeB2;
            case 26:
                return BackupRepositoryType2.Unknown; //CloudDirectorSP
            case 27:
                return BackupRepositoryType2.AzureArchive;
            case 28:
                return BackupRepositoryType2.Unknown; // CylenoSanSnapshotRepository
            case 29:
                return BackupRepositoryType2.NetAppOntapNvbAppliance;
            case 30:
                return BackupRepositoryType2.IbmCos;
            case 31:
                return BackupRepositoryType2.NetAppOntapNfsIntegrationApi;
            case 32:
                return BackupRepositoryType2.NetAppOntapNfsAppliance;
            case 33:
                return BackupRepositoryType2.NetAppOntapS3SecondaryTier;
        }

        // Reached by negative codes as well as by codes above 33.
        return BackupRepositoryType2.Unknown;
    }

    /// <summary>
    /// Platform codes have their own numbering, separate from the repository codes. For example, 15
    /// is NetappSnapMirror here but Exagrid in GetBackupRepositoryType. Only 4, 6, 7 and 14 to 17
    /// are known; null and every other code give Unknown.
    /// </summary>
    public static ProtectedComputerPlatform GetComputerPlatformByPlatformType(int? platformType)
    {
        if (!platformType.HasValue)
        {
            return ProtectedComputerPlatform.Unknown;
        }

        switch (platformType.Value)
        {
            case 4:
                return ProtectedComputerPlatform.NakivoBackup;
            case 6:
                return ProtectedComputerPlatform.CylenoAgent;
            case 7:
                return ProtectedComputerPlatform.CylenoBackupToTapeJob;
            case 14:
                return ProtectedComputerPlatform.CylenoCopyJob;
            case 15:
                return ProtectedComputerPlatform.NetappSnapMirror;
            case 16:
                return ProtectedComputerPlatform.OracleRman;
            case 17:
                return ProtectedComputerPlatform.Hpe3ParRss;
            default:
                return ProtectedComputerPlatform.Unknown;
        }
    }

    /// <summary>
    /// Codes 8 and 17 both give CloudBackup.
    /// </summary>
    public static AgentBackupJobType2 CalculateAgentBackupJobType(int? jobType)
    {
        // Null gives Unknown, like any code other than 8, 14, 15 and 17. Because 8 and 17 share
        // CloudBackup, the result cannot tell them apart.
        if (!jobType.HasValue)
        {
            return AgentBackupJobType2.Unknown;
        }

        switch (jobType.Value)
        {
            case 8:
                return AgentBackupJobType2.CloudBackup;
            case 14:
                return AgentBackupJobType2.VbrToAgentManagedBackup;
            case 15:
                return AgentBackupJobType2.Workstation;
            case 17:
                return AgentBackupJobType2.CloudBackup;
            default:
                return AgentBackupJobType2.Unknown;
        }
    }



    /// <summary>
    /// Code 23 gives FileCopy here, while GetObjectStorageBackupJobType maps the same code 23 to
    /// NasBackup. Each job type code has to be read with the table for its own object kind.
    /// </summary>
    public static FileShareBackupJobType2 GetFileShareBackupJobType(int? jobType)
    {
        // Null gives Unknown, as do all codes but 5, 19, 21 and 23. Code 5 is reported as
        // Discovered, a state rather than a kind of backup.
        if (!jobType.HasValue)
        {
            return FileShareBackupJobType2.Unknown;
        }

        switch (jobType.Value)
        {
            case 5:
                return FileShareBackupJobType2.Discovered;
            case 19:
                return FileShareBackupJobType2.Backup;
            case 21:
                return FileShareBackupJobType2.BackupToObjectStorage;
            case 23:
                return FileShareBackupJobType2.FileCopy;

            default:
                return FileShareBackupJobType2.Unknown;
        }
    }

    /// <summary>
    /// Only 23, 48 and 49 are known here; null and all other codes give Unknown.
    /// </summary>
    public static ObjectStorageBackupJobType GetObjectStorageBackupJobType(int? jobType)
    {
        if (!jobType.HasValue)
        {
            return ObjectStorageBackupJobType.Unknown;
        }

        switch (jobType.Value)
        {
            case 23:
                return ObjectStorageBackupJobType.NasBackup;
            case 48:
                return ObjectStorageBackupJobType.Direct;
            case 49:
                return ObjectStorageBackupJobType.BackupCopy;

            default:
                return ObjectStorageBackupJobType.Unknown;
        }
    }


}
