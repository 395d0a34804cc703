/*
 * Translates raw identifiers (platform GUIDs, small integer type codes and job type names) into
 * the public API enums used to report cloud, VM, application, repository, file share and object
 * storage data. Each method is a stateless lookup that compares its input against fixed PlatformId
 * values, numeric cases or string cases and returns one enum member. Most fall back to an Unknown,
 * Other or None member when the input is null or matches nothing. Several pairs resolve the same
 * enum from two kinds of input: one uses a platform id plus a collection code, the other a single
 * instance type id. Adding a type therefore usually means updating both methods of a pair.
 */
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
    /// The id is checked against the AWS, Azure and Google platform ids in turn. An id that equals
    /// none of them yields Unknown, so a platform added to PlatformId also needs a branch here
    /// before it can be reported.
    /// </summary>
    public static CloudPlatform CalculateCloudPlatform(Guid? cloudPlatformUid)
    {
        if (cloudPlatformUid == PlatformId.Aws)
        {
            return CloudPlatform.AWS;
        }
        if (cloudPlatformUid == PlatformId.Azure)
        {
            return CloudPlatform.MicrosoftAzure;
        }
        if (cloudPlatformUid == PlatformId.Google)
        {
            return CloudPlatform.GCP;
        }
        return CloudPlatform.Unknown;
    }

    /// <summary>
    /// This is an extension on Guid, so callers can write uid.CalculateCloudFileSharesPlatform().
    /// Only AWS and Azure are recognised; any other id yields Unknown.
    /// </summary>
    public static CloudFileSharesPlatform CalculateCloudFileSharesPlatform(this Guid cloudPlatformUid)
    {
        if (cloudPlatformUid == PlatformId.Aws)
        {
            return CloudFileSharesPlatform.AWS;
        }
        if (cloudPlatformUid == PlatformId.Azure)
        {
            return CloudFileSharesPlatform.MicrosoftAzure;
        }

        return CloudFileSharesPlatform.Unknown;
    }

    /// <summary>
    /// As with the file shares mapping, only AWS and Azure are recognised here. Every other id
    /// falls through to Unknown.
    /// </summary>
    public static CloudNetworksPlatform CalculateCloudNetworksPlatform(Guid cloudPlatformUid)
    {
        if (cloudPlatformUid == PlatformId.Aws)
        {
            return CloudNetworksPlatform.AWS;
        }
        if (cloudPlatformUid == PlatformId.Azure)
        {
            return CloudNetworksPlatform.MicrosoftAzure;
        }
        return CloudNetworksPlatform.Unknown;
    }

    /// <summary>
    /// Unlike the network and file share mappings, this one also recognises the Google platform id.
    /// </summary>
    public static CloudVmInstanceType CalculateCloudVmInstanceType(Guid cloudPlatformUid)
    {
        if (cloudPlatformUid == PlatformId.Aws)
        {
            return CloudVmInstanceType.EC2;
        }
        if (cloudPlatformUid == PlatformId.Azure)
        {
            return CloudVmInstanceType.VirtualMachines;
        }
        if (cloudPlatformUid == PlatformId.Google)
        {
            return CloudVmInstanceType.ComputeEngine;
        }
        return CloudVmInstanceType.Unknown;
    }

    /// <summary>
    /// The collection code selects the branch before the platform id is looked at. Code 0 resolves
    /// by platform, code 1 gives AzureBlob whatever the platform, and any other code gives Unknown.
    /// For example, an AWS id with code 0 gives EFS, while the same id with code 1 gives AzureBlob.
    /// </summary>
    public static CloudFileShareInstanceType CalculateCloudFileShareInstanceType(Guid cloudPlatformUid, short sourceCollectionType)
    {
        switch (sourceCollectionType)
        {
            case 0:
                if (cloudPlatformUid == PlatformId.Aws)
                {
                    return CloudFileShareInstanceType.EFS;
                }
                if (cloudPlatformUid == PlatformId.Azure)
                {
                    return CloudFileShareInstanceType.Files;
                }

                return CloudFileShareInstanceType.Unknown;
            case 1:
                return CloudFileShareInstanceType.AzureBlob;
            default:
                return CloudFileShareInstanceType.Unknown;
        }
    }

    /// <summary>
    /// Resolves the same enum from a single instance type id instead of a platform and collection
    /// code. Only 3, 6 and 10 are recognised; null or any other value gives Unknown. As an
    /// extension on short?, it can be called directly on a nullable value.
    /// </summary>
    public static CloudFileShareInstanceType CalculateCloudFileShareInstanceTypeByInstanceTypeId(this short? instanceTypeId)
    {
        if (!instanceTypeId.HasValue)
        {
            return CloudFileShareInstanceType.Unknown;
        }

        switch (instanceTypeId.Value)
        {
            case 3:
                return CloudFileShareInstanceType.EFS;
            case 6:
                return CloudFileShareInstanceType.Files;
            case 10:
                return CloudFileShareInstanceType.AzureBlob;
            default:
                return CloudFileShareInstanceType.Unknown;
        }
    }

    /// <summary>
    /// Code 0 depends on the platform: AWS gives RDS, Azure gives SQLDatabase and Google gives
    /// CloudSQL. Codes 1 to 5 each name one database type and ignore the platform id entirely, so
    /// Azure with code 1 still gives DynamoDB.
    /// </summary>
    public static CloudDatabaseInstanceType CalculateCloudDatabaseInstanceType(Guid cloudPlatformUid, short sourceCollectionType)
    {
        switch (sourceCollectionType)
        {
            case 0:
                if (cloudPlatformUid == PlatformId.Aws)
                {
                    return CloudDatabaseInstanceType.RDS;
                }
                if (cloudPlatformUid == PlatformId.Azure)
                {
                    return CloudDatabaseInstanceType.SQLDatabase;
                }
                if (cloudPlatformUid == PlatformId.Google)
                {
                    return CloudDatabaseInstanceType.CloudSQL;
                }
                return CloudDatabaseInstanceType.Unknown;
            case 1:
                return CloudDatabaseInstanceType.DynamoDB;
            case 2:
                return CloudDatabaseInstanceType.SimpleDb;
            case 3:
                return CloudDatabaseInstanceType.AwsRdsPostgreSql;
            case 4:
                return CloudDatabaseInstanceType.AwsRdsSqlServerAzureSqlDocumentStore;
            case 5:
                return CloudDatabaseInstanceType.AwsRdsMariaDb;
            default:
                return CloudDatabaseInstanceType.Unknown;
        }
    }

    /// <summary>
    /// Counterpart to the platform-and-code mapping above, keyed by one instance type id. The
    /// recognised ids are not contiguous, so 3, 4, 6, 7, 10 and 12 fall to Unknown, as does null.
    /// </summary>
    public static CloudDatabaseInstanceType CalculateCloudDatabaseInstanceTypeByInstanceTypeId(short? instanceTypeId)
    {
        if (!instanceTypeId.HasValue)
        {
            return CloudDatabaseInstanceType.Unknown;
        }

        switch (instanceTypeId.Value)
        {
            case 2:
                return CloudDatabaseInstanceType.RDS;
            case 5:
                return CloudDatabaseInstanceType.SQLDatabase;
            case 8:
                return CloudDatabaseInstanceType.CloudSQL;
            case 9:
                return CloudDatabaseInstanceType.DynamoDB;
            case 11:
                return CloudDatabaseInstanceType.SimpleDb;
            case 13:
                return CloudDatabaseInstanceType.AwsRdsPostgreSql;
            case 14:
                return CloudDatabaseInstanceType.AwsRdsSqlServerAzureSqlDocumentStore;
            case 15:
                return CloudDatabaseInstanceType.AwsRdsMariaDb;
            default:
                return CloudDatabaseInstanceType.Unknown;
        }
    }

    /// <summary>
    /// Only job types 25, 26, 27 and 30 are recognised. BackupToTape and BackupCopy cannot come
    /// from a number here; only CalculateCloudVmBackupTypeByName produces them.
    /// </summary>
    public static CloudVmBackupType2 CalculateCloudVmBackupType(int? jobType)
    {
        if (!jobType.HasValue)
        {
            return CloudVmBackupType2.Unknown;
        }

        switch (jobType.Value)
        {
            case 25:
                return CloudVmBackupType2.CloudSnapshot;
            case 26:
                return CloudVmBackupType2.CloudBackup;
            case 27:
                return CloudVmBackupType2.CloudReplica;
            case 30:
                return CloudVmBackupType2.CloudArchive;
            default:
                return CloudVmBackupType2.Unknown;
        }
    }

    /// <summary>
    /// The string switch matches exactly and case-sensitively, so "cloudbackup" or a name with
    /// surrounding spaces gives Unknown. A null name also reaches the default branch.
    /// </summary>
    public static CloudVmBackupType2 CalculateCloudVmBackupTypeByName(string jobTypeName)
    {
        switch (jobTypeName)
        {
            case "CloudSnapshot":
                return CloudVmBackupType2.CloudSnapshot;
            case "CloudBackup":
                return CloudVmBackupType2.CloudBackup;
            case "CloudReplica":
                return CloudVmBackupType2.CloudReplica;
            case "CloudArchive":
                return CloudVmBackupType2.CloudArchive;
            case "BackupToTape":
                return CloudVmBackupType2.BackupToTape;
            case "BackupCopy":
                return CloudVmBackupType2.BackupCopy;
            default:
                return CloudVmBackupType2.Unknown;
        }
    }

    /// <summary>
    /// Extension on string that uses the same exact, case-sensitive matching. CloudBackupCopy is a
    /// different name from the VM mapping's BackupCopy, and either name passed to the other method
    /// yields Unknown.
    /// </summary>
    public static CloudFileShareBackupType CalculateCloudFileShareBackupTypeByName(this string jobTypeName)
    {
        switch (jobTypeName)
        {
            case "CloudSnapshot":
                return CloudFileShareBackupType.CloudSnapshot;
            case "CloudBackup":
                return CloudFileShareBackupType.CloudBackup;
            case "CloudBackupCopy":
                return CloudFileShareBackupType.CloudBackupCopy;
            default:
                return CloudFileShareBackupType.Unknown;
        }
    }

    /// <summary>
    /// AWS maps to its security group type and Azure to NSG. Any other id gives Unknown.
    /// </summary>
    public static CloudNetworkInstanceType CalculateCloudNetworkInstanceType(Guid cloudPlatformUid)
    {
        if (cloudPlatformUid == PlatformId.Aws)
        {
            return CloudNetworkInstanceType.Ec2SecurityGroup;
        }
        if (cloudPlatformUid == PlatformId.Azure)
        {
            return CloudNetworkInstanceType.AzureNsg;
        }
        return CloudNetworkInstanceType.Unknown;
    }

    /// <summary>
    /// A null job type gives Other rather than Unknown. Job type 22 is the only value that uses the
    /// platform sign to split further. Every other job type is cast straight to the enum, which
    /// relies on VmBackupType2 members carrying the same numbers as the job types.
    /// </summary>
    public static VmBackupType2 CalculateVmBackupType(int? jobType, int? platformSign)
    {
        if (!jobType.HasValue)
        {
            return VmBackupType2.Other;
        }

        // For example, job 22 with sign 1 gives AzureSnapshotHierarchy and with sign 2 gives
        // AzureHierarchy. With sign 3, or with no sign, it gives SnapshotHierarchy.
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

        // A C# enum cast does not check that the value is a defined member. An unexpected job type
        // such as 999 therefore comes back as an undefined VmBackupType2 value, not Other.
        return (VmBackupType2)jobType.Value;
    }

    /// <summary>
    /// Looks up the plugin's platform GUID in a fixed table, where several GUIDs share one
    /// platform, such as the entries that all give ExchangeOnline. The table is built and every
    /// GUID parsed again on each call. Because the collection initializer calls Add, a repeated key
    /// would make every call throw ArgumentException.
    /// </summary>
    public static ProtectedApplicationPlatform CalculateApplicationPlatform(Guid? pluginPlatformUid)
    {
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


        // Null is checked first because the dictionary is keyed by non-nullable Guid and
        // TryGetValue needs .Value. An id missing from the table also gives Unknown.
        if (pluginPlatformUid == null || !platformSignToTypeDict.TryGetValue(pluginPlatformUid.Value, out var platformType))
        {
            return ProtectedApplicationPlatform.Unknown;
        }

        return platformType;
    }

    /// <summary>
    /// Null gives Unknown, as does any code without a case, such as 0, 19, 20 or anything above 24.
    /// Several codes share a result: 5 and 11 both give DataDomainShare, 12 and 15 give Exagrid, 13
    /// and 16 give Hpe3Par, and 21 and 24 give NetAppNasAgent.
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

    /// <summary>
    /// A null value gives None, while a value outside 0 to 7 gives Unknown. This lets callers tell
    /// a missing share type from an unrecognised one.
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

    /// <summary>
    /// Only codes 8 to 11 map to object storage types. Null and every other value, including 0 to
    /// 7, give Unknown.
    /// </summary>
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
}
