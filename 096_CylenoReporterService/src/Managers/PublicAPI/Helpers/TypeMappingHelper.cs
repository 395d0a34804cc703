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
    /// The parameter is nullable, and a null GUID compares unequal to every PlatformId under lifted
    /// equality, so null falls through to Unknown.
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
    /// Google is not checked here, so a Google GUID gives Unknown, unlike in
    /// CalculateCloudPlatform.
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
    /// The Google platform maps to Ec, which is a different member from Ec2 used for Aws.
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
    /// sourceCollectionType 0 means the platform GUID decides the result: Aws gives AwsFsr, Azure
    /// gives AzureFsr, and any other platform gives Unknown. Type 1 always gives AzureBlob whatever
    /// the platform, and any other type gives Unknown.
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
    /// This works from instance type IDs rather than platform and collection type. Only 3, 6 and 10
    /// are recognised, and they give the same three results as CalculateCloudFileShareInstanceType.
    /// Null gives Unknown.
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
    /// Only collection type 0 consults the platform GUID, which selects among Aws, Azure and
    /// GoogleCloud. Types 1 to 5 map to fixed database kinds no matter which platform is passed in.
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
    /// These instance type IDs give the same results as CalculateCloudDatabaseInstanceType. For
    /// example, ID 9 and collection type 1 both give Dynamo, and ID 15 and collection type 5 both
    /// give AwsRdsMariaDb.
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
    /// Only job types 25, 26, 27 and 30 are recognised. Null and every other code give
    /// CloudUnknown.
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
    /// Names are matched exactly and case-sensitively, and a null name gives CloudUnknown.
    /// BackupToTape and BackupCopy are recognised only by name; CalculateCloudVmBackupType has no
    /// numeric code for them.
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
    /// Unlike the VM name mapping, this matches "CloudBackupCopy" rather than "BackupCopy". A name
    /// spelled for the other mapping gives CloudUnknown here.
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
}
