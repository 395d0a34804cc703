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
    /// A null job type gives Other, not an unknown value. The null check has to come before the
    /// cast, because jobType.Value throws on null.
    /// </summary>
    public static VmBackupType2 CalculateVmBackupType(int? jobType, int? platformSign)
    {
        if (!jobType.HasValue)
        {
            return VmBackupType2.Other;
        }

        // Job type 22 is the only code that is refined by platformSign: 1 gives
        // AzureSnapshotHierarchy, 2 gives AzureHierarchy, and a null or any other sign falls back
        // to SnapshotHierarchy.
        if (22 == jobType.Value)
        {
            if (platformSign.HasValue)
            {
                switch (platformSign.Value)
                {
                    case 1:
                        return VmBackupType2.AzureSnapshotHierarchy;
                    case 2:
                        return VmBackupType2.AzureHierarchy;
                }
            }

            return VmBackupType2.SnapshotHierarchy;
        }

        // Any job type other than 22 is cast straight to VmBackupType2, so the enum's numeric
        // values must stay equal to the raw job type codes. A code with no matching member still
        // casts without error and yields an unnamed enum value rather than Other.
        return (VmBackupType2)jobType.Value;
    }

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

        return BackupRepositoryType2.Unknown;
    }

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
    /// Null gives None, but an unrecognised code gives Unknown, so callers can tell a missing value
    /// from an unmapped one. Code 0 is a real value here and maps to NetApp.
    /// </summary>
    public static FileShareType2 GetFileShareType(int? fileShareType)
    {
        if (!fileShareType.HasValue)
        {
            return FileShareType2.None;
        }

        switch (fileShareType.Value)
        {
            case 0:
                return FileShareType2.NetApp;
            case 1:
                return FileShareType2.EmcIsilon;
            case 2:
                return FileShareType2.EmcVnx;
            case 3:
                return FileShareType2.Nas;
            case 4:
                return FileShareType2.FileSystem;
            case 5:
                return FileShareType2.QnapQes;
            case 6:
                return FileShareType2.Synology;
            case 7:
                return FileShareType2.FreeNas;
            default:
                return FileShareType2.Unknown;
        }
    }

    public static ProtectedObjectStorageType GetProtectedObjectStorageType(int? type)
    {
        if (!type.HasValue)
        {
            return ProtectedObjectStorageType.Unknown;
        }

        switch (type.Value)
        {
            case 8:
                return ProtectedObjectStorageType.S3;
            case 9:
                return ProtectedObjectStorageType.S3Glacier;
            case 10:
                return ProtectedObjectStorageType.AzureBlob;
            case 11:
                return ProtectedObjectStorageType.AzureArchive;
            default:
                return ProtectedObjectStorageType.Unknown;
        }
    }

    /// <summary>
    /// Code 23 gives FileCopy here, while GetObjectStorageBackupJobType maps the same code 23 to
    /// NasBackup. Each job type code has to be read with the table for its own object kind.
    /// </summary>
    public static FileShareBackupJobType2 GetFileShareBackupJobType(int? jobType)
    {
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

    public static ProtectedApplicationPlatform CalculateApplicationPlatform(Guid? pluginPlatformUid)
    {
        // The dictionary is built again on every call. Several GUIDs map to the same platform:
        // five to ExchangeOnline in this set plus one more at the end, and two each to AzureSql
        // and Kubernetes. Collection initialisers call Add, so a repeated GUID key would throw
        // ArgumentException at call time.
        var platformSignToTypeDict = new Dictionary<Guid, ProtectedApplicationPlatform>
        {
            { Guid.Parse("0587739C-427C-4215-9367-0B2929EEA735"), ProtectedApplicationPlatform.AzureSql }, //AzureSqlDatabase
            { Guid.Parse("C3C26731-4F5F-4D6A-8570-2F902B2CA7A7"), ProtectedApplicationPlatform.ExchangeOnline }, //O3651
            { Guid.Parse("8F371374-095B-4181-8747-464EBC6E3CBA"), ProtectedApplicationPlatform.ExchangeOnline }, //O3651
            { Guid.Parse("C8098B32-9700-459B-B27C-4DCEAF4EA932"), ProtectedApplicationPlatform.ExchangeOnline }, //O3651
            { Guid.Parse("8397AF4C-0022-4018-9EF5-81224917A332"), ProtectedApplicationPlatform.ExchangeOnline }, //O3651
            { Guid.Parse("0E155E83-9E5F-4057-9317-851EC11F271F"), ProtectedApplicationPlatform.ExchangeOnline }, //O3651
            { Guid.Parse("0151F286-A73F-4158-9E14-B64716033A46"), ProtectedApplicationPlatform.SharepointOnline }, //O365
            { Guid.Parse("DC839FC9-92EA-444D-9553-FE2BF52DA678"), ProtectedApplicationPlatform.Kubernetes }, //KubernetesCluster
            { Guid.Parse("BD6725CE-4B8A-4231-B9CD-DBD2272926F7"), ProtectedApplicationPlatform.Kubernetes }, //KubernetesCluster
            { Guid.Parse("A491A443-2D6E-4A40-8AB1-A3C4A324ABC4"), ProtectedApplicationPlatform.AzureSql }, //AzureSqlDatabase
            { Guid.Parse("7B737BC8-E666-4F8E-8EA3-F0A0373B42F5"), ProtectedApplicationPlatform.ExchangeOnline } //O3650
        };


        // The null check short-circuits before Value is read. A GUID that is not in the table
        // gives Unknown, just as null does.
        if (pluginPlatformUid == null || !platformSignToTypeDict.TryGetValue(pluginPlatformUid.Value, out var platformType))
        {
            return ProtectedApplicationPlatform.Unknown;
        }

        return platformType;
    }

    /// <summary>
    /// This uses the same numbering as GetBackupRepositoryType but covers fewer codes. Code 0,
    /// codes 19 and 20, and everything from 25 upwards give Unknown here. For example, 19 gives
    /// Unknown here but Tivoli there, and 25 gives Unknown here but BackblazeB2 there. A change to
    /// one table does not carry over to the other.
    /// </summary>
    public static BackupRepositoryType2 GetRepositoryTypeFromInteger(short? repositoryType)
    {
        if (!repositoryType.HasValue)
        {
            return BackupRepositoryType2.Unknown;
        }

        // Mapping of backup repository types
        switch (repositoryType.Value)
        {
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
            case 21:
                return BackupRepositoryType2.NetAppNasAgent;
            case 22:
                return BackupRepositoryType2.NetAppFpolicySecureServer;
            case 23:
                return BackupRepositoryType2.NetAppFpolicyNonSecureServer;
            case 24:
                return BackupRepositoryType2.NetAppNasAgent;
        }

        // Return unknown for unmapped types
        return BackupRepositoryType2.Unknown;
    }
}
