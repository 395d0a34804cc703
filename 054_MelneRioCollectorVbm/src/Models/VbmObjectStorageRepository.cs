/*
 * Holds one object storage repository as a flat record and builds it from JSON returned in two
 * REST API shapes. ParseV7 reads the "type" value, deserializes the matching DTO (Azure, Amazon S3
 * or S3-compatible) and copies its fields, flattening nested bucket or container objects into
 * prefixed properties. ParseV8 follows the same path with the V8 DTOs, but takes Name and
 * Description from a supplied VbmBackupRepository and also fills the immutability period and
 * governance-mode fields. Both methods turn any failure into an ObjectParseException, so callers
 * catch a single exception type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MelneRio.Collector.Vbm.CollectorModels;
using MelneRio.Collector.Vbm.CollectorModels.Infrastructure;
using MelneRio.Enums;
using MelneRio.Collector.Vbm.Rest;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using RESTObjectStorageType = MelneRio.Collector.Vbm.Rest.OpenApiV7.RESTObjectStorageType;
using EnumConverterV7 = MelneRio.Collector.Vbm.Rest.OpenApiV7.EnumConverter;
using RESTAzureObjectStorageRepository = MelneRio.Collector.Vbm.Rest.OpenApiV7.RESTAzureObjectStorageRepository;
using RESTAmazonS3AwsObjectStorageRepository = MelneRio.Collector.Vbm.Rest.OpenApiV7.RESTAmazonS3AwsObjectStorageRepository;
using RESTAmazonS3CompatibleObjectStorageRepository = MelneRio.Collector.Vbm.Rest.OpenApiV7.RESTAmazonS3CompatibleObjectStorageRepository;
using RESTAzureObjectStorage = MelneRio.Collector.Vbm.Rest.OpenApiV8.RESTAzureObjectStorage;
using RESTObjectStorageTypeV8 = MelneRio.Collector.Vbm.Rest.OpenApiV8.RESTObjectStorageType;
using EnumConverterV8 = MelneRio.Collector.Vbm.Rest.OpenApiV8.EnumConverter;
using RESTAmazonS3ObjectStorage = MelneRio.Collector.Vbm.Rest.OpenApiV8.RESTAmazonS3ObjectStorage;
using RESTS3CompatibleObjectStorage = MelneRio.Collector.Vbm.Rest.OpenApiV8.RESTS3CompatibleObjectStorage;

namespace MelneRio.Collector.Vbm.Models;

/// <summary>
/// One row per repository; properties that apply to only one storage provider stay null on rows of
/// the other providers, so a single record type can hold all of them.
/// </summary>
public class VbmObjectStorageRepository : Record
{
    /// <summary>
    /// Fixed identity of this record class, handed to ClassInfo below; changing it makes the class
    /// look like a different record type to anything that keys on it.
    /// </summary>
    public static readonly Guid ClassId = Guid.Parse("42C9254D-8877-440C-A35A-08C0A6EE4354");
    /// <summary>
    /// Name of the collection this record type belongs to.
    /// </summary>
    public const string CollectionName = "CollectionObjectStorageRepositories";

    /// <summary>
    /// Lazy so the ClassInfo is built once, on first use, and then shared by every instance through
    /// the constructor.
    /// </summary>
    private static readonly Lazy<ClassInfo> LazyClassInfo = new(() =>
        new ClassInfo(ClassId, "ObjectStorageRepository", typeof(VbmObjectStorageRepository)));

    /// <summary>
    /// Same ClassInfo object on every call, because Lazy caches the first value it builds.
    /// </summary>
    public static ClassInfo ClassInfo => LazyClassInfo.Value;

    /// <summary>
    /// Passes the shared ClassInfo to Record, so every instance reports the same class metadata.
    /// </summary>
    public VbmObjectStorageRepository() : base(ClassInfo)
    {
    }

    /// <summary>
    /// Comes from the REST object's Id in both parse paths and serves as the record key.
    /// </summary>
    [RecordKey]
    public Guid Id { get; set; }

    [RecordField]
    public string? Name { get; set; }

    [RecordField]
    public string? Description { get; set; }

    [RecordField]
    public Guid? AccountId { get; set; }

    /// <summary>
    /// Nullable like the other copied values, so a field the API omits stays null instead of
    /// becoming false or zero.
    /// </summary>
    [RecordField]
    public bool? SizeLimitEnabled { get; set; }
    /// <summary>
    /// Copied as the API sends it, in gigabytes; the space fields below are in bytes, so they need
    /// converting before the two are compared.
    /// </summary>
    [RecordField]
    public long? SizeLimitGB { get; set; }

    [RecordField]
    public long? UsedSpaceBytes { get; set; }

    [RecordField]
    public long? FreeSpaceBytes { get; set; }

    /// <summary>
    /// Not nullable: each parse path sets it from the converted "type" value before the switch
    /// runs.
    /// </summary>
    [RecordField]
    public VbmObjectStorageRepositoryType Type { get; set; }

    /// <summary>
    /// Holds AzureFolder for Azure repositories and S3Folder for both kinds of S3 repository.
    /// </summary>
    [RecordField]
    public string? Folder { get; set; }

    /// <summary>
    /// Only the Amazon S3 branches set this and IaStorageClassEnabled; Azure and S3-compatible rows
    /// leave both null.
    /// </summary>
    [RecordField]
    public bool? GlacierDeepArchiveEnabled { get; set; }

    [RecordField]
    public bool? IaStorageClassEnabled { get; set; }

    [RecordField]
    public bool? UseArchiverAppliance { get; set; }

    [RecordField]
    public bool? EnableImmutability { get; set; }

    /// <summary>
    /// Only ParseV8 sets this and the governance flag below; rows built by ParseV7 always leave
    /// them null.
    /// </summary>
    [RecordField]
    public long? ImmutabilityPeriodDays { get; set; }

    [RecordField]
    public bool? EnableImmutabilityGovernanceMode { get; set; }

    /// <summary>
    /// The three AmazonBucketS3Compatible_ fields are the flattened bucket of an S3-compatible
    /// repository and stay null when the API sends no bucket object.
    /// </summary>
    [RecordField]
    public string? AmazonBucketS3Compatible_Name { get; set; }

    [RecordField]
    public string? AmazonBucketS3Compatible_ServicePoint { get; set; }

    [RecordField]
    public string? AmazonBucketS3Compatible_CustomRegionId { get; set; }

    /// <summary>
    /// The AmazonBucketS3Aws_ fields are the flattened Amazon S3 bucket and are filled only when
    /// the bucket object is present.
    /// </summary>
    [RecordField]
    public VbmAmazonS3AwsRegionType? AmazonBucketS3Aws_RegionType { get; set; }

    [RecordField]
    public string? AmazonBucketS3Aws_RegionName { get; set; }

    [RecordField]
    public string? AmazonBucketS3Aws_RegionId { get; set; }

    [RecordField]
    public string? AmazonBucketS3Aws_Name { get; set; }

    /// <summary>
    /// The AzureContainer_ fields are the flattened Azure container; the region type can be null
    /// even when the name is set.
    /// </summary>
    [RecordField]
    public string? AzureContainer_Name { get; set; }

    [RecordField]
    public VbmAzureStorageEndpointType? AzureContainer_RegionType { get; set; }

    /// <summary>
    /// Reads the "type" value first because it decides which DTO the whole token is deserialized
    /// into; then it copies the shared fields and flattens the provider-specific nested object. For
    /// example, a token whose type is WasabiCloud goes through the S3-compatible branch and fills
    /// the AmazonBucketS3Compatible_ fields.
    /// </summary>
    internal static VbmObjectStorageRepository ParseV7(JToken src)
    {
        try
        {
            // The null check sits inside the try, so even a null source reaches the caller as an
            // ObjectParseException.
            ArgumentNullException.ThrowIfNull(src);
            var repository = new VbmObjectStorageRepository();
            // A missing or unusable "type" value throws here, before any DTO is deserialized, and
            // is wrapped like the other failures.
            var objectStorageType = src["type"].ToObject<RESTObjectStorageType>();
            // Type is set before the switch; if the default case then throws, the caller never
            // receives this half-built object.
            repository.Type = EnumConverterV7.Convert(objectStorageType);
            switch (objectStorageType)
            {
                // Blob and archive tiers share one DTO and one mapping; only the stored Type value
                // tells them apart.
                case RESTObjectStorageType.AzureBlob:
                case RESTObjectStorageType.AzureBlobArchive:
                    {
                        // A null deserialization result throws right away instead of failing later
                        // on a property access.
                        var restRepository = src.ToObject<RESTAzureObjectStorageRepository>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");
                        repository.Id = restRepository.Id;
                        repository.Name = restRepository.Name;
                        repository.Description = restRepository.Description;
                        repository.AccountId = restRepository.AccountId;
                        // The Azure folder goes into the shared Folder property, next to the S3
                        // folders of the other branches.
                        repository.Folder = restRepository.AzureFolder;
                        repository.SizeLimitEnabled = restRepository.SizeLimitEnabled;
                        repository.SizeLimitGB = restRepository.SizeLimitGB;
                        repository.UsedSpaceBytes = restRepository.UsedSpaceBytes;
                        repository.FreeSpaceBytes = restRepository.FreeSpaceBytes;
                        repository.UseArchiverAppliance = restRepository.UseArchiverAppliance;
                        repository.EnableImmutability = restRepository.EnableImmutability;
                        // Without a container object the AzureContainer_ fields keep their null
                        // defaults.
                        var azureContainer = restRepository.AzureContainer;
                        if (azureContainer is not null)
                        {
                            repository.AzureContainer_Name = azureContainer.Name;
                            // The region type is converted only when present, so a missing value
                            // becomes null instead of an enum default.
                            repository.AzureContainer_RegionType = azureContainer.RegionType.HasValue ? EnumConverterV7.Convert(azureContainer.RegionType.Value) : null;
                        }
                    }
                    break;
                // Standard and Glacier S3 tiers share one DTO, like the Azure pair above.
                case RESTObjectStorageType.AmazonS3:
                case RESTObjectStorageType.AmazonS3Glacier:
                    {
                        var restRepository = src.ToObject<RESTAmazonS3AwsObjectStorageRepository>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");
                        repository.Id = restRepository.Id;
                        repository.Name = restRepository.Name;
                        repository.Description = restRepository.Description;
                        repository.AccountId = restRepository.AccountId;
                        repository.Folder = restRepository.S3Folder;
                        repository.SizeLimitEnabled = restRepository.SizeLimitEnabled;
                        repository.SizeLimitGB = restRepository.SizeLimitGB;
                        repository.UsedSpaceBytes = restRepository.UsedSpaceBytes;
                        repository.FreeSpaceBytes = restRepository.FreeSpaceBytes;
                        // The three flags set here are specific to this branch and are not read in
                        // the other branches.
                        repository.IaStorageClassEnabled = restRepository.IaStorageClassEnabled;
                        repository.UseArchiverAppliance = restRepository.UseArchiverAppliance;
                        repository.GlacierDeepArchiveEnabled = restRepository.GlacierDeepArchiveEnabled;
                        repository.EnableImmutability = restRepository.EnableImmutability;
                        var amazonBucketS3Aws = restRepository.AmazonBucketS3Aws;
                        if (amazonBucketS3Aws is not null)
                        {
                            repository.AmazonBucketS3Aws_Name = amazonBucketS3Aws.Name;
                            repository.AmazonBucketS3Aws_RegionId = amazonBucketS3Aws.RegionId;
                            repository.AmazonBucketS3Aws_RegionName = amazonBucketS3Aws.RegionName;
                            // Converted without a HasValue check, unlike the Azure region type.
                            repository.AmazonBucketS3Aws_RegionType = EnumConverterV7.Convert(amazonBucketS3Aws.RegionType);
                        }
                    }
                    break;
                // Generic S3-compatible, Wasabi and IBM Cloud storage all map through the same
                // S3-compatible DTO.
                case RESTObjectStorageType.AmazonS3Compatible:
                case RESTObjectStorageType.WasabiCloud:
                case RESTObjectStorageType.IBMCloud:
                    {
                        // This DTO has no archiver, Glacier or infrequent-access fields, so those
                        // properties stay null for these types.
                        var restRepository = src.ToObject<RESTAmazonS3CompatibleObjectStorageRepository>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");
                        repository.Id = restRepository.Id;
                        repository.Name = restRepository.Name;
                        repository.Description = restRepository.Description;
                        repository.AccountId = restRepository.AccountId;
                        repository.Folder = restRepository.S3Folder;
                        repository.SizeLimitEnabled = restRepository.SizeLimitEnabled;
                        repository.SizeLimitGB = restRepository.SizeLimitGB;
                        repository.UsedSpaceBytes = restRepository.UsedSpaceBytes;
                        repository.FreeSpaceBytes = restRepository.FreeSpaceBytes;
                        repository.EnableImmutability = restRepository.EnableImmutability;
                        // Service point, custom region id and bucket name are copied only when the
                        // bucket object is present.
                        var amazonBucketS3Compatible = restRepository.AmazonBucketS3Compatible;
                        if (amazonBucketS3Compatible is not null)
                        {
                            repository.AmazonBucketS3Compatible_ServicePoint = amazonBucketS3Compatible.ServicePoint;
                            repository.AmazonBucketS3Compatible_CustomRegionId = amazonBucketS3Compatible.CustomRegionId;
                            repository.AmazonBucketS3Compatible_Name = amazonBucketS3Compatible.Name;
                        }
                    }
                    break;
                // Any enum value not handled above lands here and is wrapped as an
                // ObjectParseException.
                default:
                    throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object storage type");
            }

            // Reached only when one branch finished without throwing.
            return repository;
        }
        catch (Exception e)
        {
            // Keeps the original exception as the cause, so the actual deserialization or argument
            // error can still be inspected.
            throw new ObjectParseException(e);
        }
    }

    /// <summary>
    /// Works like ParseV7 with the V8 DTOs, but Name and Description come from the paired backup
    /// repository because none of the three V8 mappings reads them from the JSON.
    /// </summary>
    internal static VbmObjectStorageRepository ParseV8(JToken src, VbmBackupRepository backupRepository)
    {
        try
        {
            ArgumentNullException.ThrowIfNull(src);
            // Checked before any mapping, since the initializer below reads backupRepository's
            // Name and Description.
            ArgumentNullException.ThrowIfNull(backupRepository);

            // Name and Description are set here, before the type is read, and the branches below
            // never overwrite them.
            var repository = new VbmObjectStorageRepository
            {
                Name = backupRepository.Name,
                Description = backupRepository.Description,
            };

            // Same type-first dispatch as ParseV7, with the V8 enum and converter.
            var objectStorageType = src["type"].ToObject<RESTObjectStorageTypeV8>();
            repository.Type = EnumConverterV8.Convert(objectStorageType);
            switch (objectStorageType)
            {
                case RESTObjectStorageTypeV8.AzureBlob:
                case RESTObjectStorageTypeV8.AzureBlobArchive:
                    {
                        // Compared with the V7 Azure branch, this one also copies the immutability
                        // period and governance mode.
                        var restRepository = src.ToObject<RESTAzureObjectStorage>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");
                        repository.Id = restRepository.Id;
                        repository.AccountId = restRepository.AccountId;
                        repository.Folder = restRepository.AzureFolder;
                        repository.SizeLimitEnabled = restRepository.SizeLimitEnabled;
                        repository.SizeLimitGB = restRepository.SizeLimitGB;
                        repository.UsedSpaceBytes = restRepository.UsedSpaceBytes;
                        repository.FreeSpaceBytes = restRepository.FreeSpaceBytes;
                        repository.UseArchiverAppliance = restRepository.UseArchiverAppliance;
                        repository.EnableImmutability = restRepository.EnableImmutability;
                        // Only the V8 mapping fills the period and governance flag, so V7 rows
                        // keep them null.
                        repository.ImmutabilityPeriodDays = restRepository.ImmutabilityPeriodDays;
                        repository.EnableImmutabilityGovernanceMode = restRepository.EnableImmutabilityGovernanceMode;
                        var azureContainer = restRepository.AzureContainer;
                        if (azureContainer is not null)
                        {
                            repository.AzureContainer_Name = azureContainer.Name;
                            repository.AzureContainer_RegionType = azureContainer.RegionType.HasValue ? EnumConverterV8.Convert(azureContainer.RegionType.Value) : null;
                        }
                    }
                    break;
                case RESTObjectStorageTypeV8.AmazonS3:
                case RESTObjectStorageTypeV8.AmazonS3Glacier:
                    {
                        var restRepository = src.ToObject<RESTAmazonS3ObjectStorage>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");
                        repository.Id = restRepository.Id;
                        repository.AccountId = restRepository.AccountId;
                        repository.Folder = restRepository.S3Folder;
                        repository.SizeLimitEnabled = restRepository.SizeLimitEnabled;
                        repository.SizeLimitGB = restRepository.SizeLimitGB;
                        repository.UsedSpaceBytes = restRepository.UsedSpaceBytes;
                        repository.FreeSpaceBytes = restRepository.FreeSpaceBytes;
                        // The V8 DTO names this flag StandardIaStorageClassEnabled; it lands in
                        // the same IaStorageClassEnabled property that ParseV7 fills.
                        repository.IaStorageClassEnabled = restRepository.StandardIaStorageClassEnabled;
                        repository.UseArchiverAppliance = restRepository.UseArchiverAppliance;
                        repository.GlacierDeepArchiveEnabled = restRepository.GlacierDeepArchiveEnabled;
                        repository.EnableImmutability = restRepository.EnableImmutability;
                        repository.ImmutabilityPeriodDays = restRepository.ImmutabilityPeriodDays;
                        repository.EnableImmutabilityGovernanceMode = restRepository.EnableImmutabilityGovernanceMode;
                        var amazonBucketS3Aws = restRepository.AmazonBucketS3Aws;
                        if (amazonBucketS3Aws is not null)
                        {
                            repository.AmazonBucketS3Aws_Name = amazonBucketS3Aws.Name;
                            repository.AmazonBucketS3Aws_RegionId = amazonBucketS3Aws.RegionId;
                            repository.AmazonBucketS3Aws_RegionName = amazonBucketS3Aws.RegionName;
                            repository.AmazonBucketS3Aws_RegionType = EnumConverterV8.Convert(amazonBucketS3Aws.RegionType);

                        }
                    }
                    break;
                // Same three-way grouping as ParseV7, with the immutability period and governance
                // fields added.
                case RESTObjectStorageTypeV8.AmazonS3Compatible:
                case RESTObjectStorageTypeV8.WasabiCloud:
                case RESTObjectStorageTypeV8.IBMCloud:
                    {
                        var restRepository = src.ToObject<RESTS3CompatibleObjectStorage>() ?? throw new ArgumentOutOfRangeException(nameof(src), src, "Failed to deserialize object");
                        repository.Id = restRepository.Id;
                        repository.AccountId = restRepository.AccountId;
                        repository.Folder = restRepository.S3Folder;
                        repository.SizeLimitEnabled = restRepository.SizeLimitEnabled;
                        repository.SizeLimitGB = restRepository.SizeLimitGB;
                        repository.UsedSpaceBytes = restRepository.UsedSpaceBytes;
                        repository.FreeSpaceBytes = restRepository.FreeSpaceBytes;
                        repository.EnableImmutability = restRepository.EnableImmutability;
                        repository.ImmutabilityPeriodDays = restRepository.ImmutabilityPeriodDays;
                        repository.EnableImmutabilityGovernanceMode = restRepository.EnableImmutabilityGovernanceMode;
                        var amazonBucketS3Compatible = restRepository.AmazonBucketS3Compatible;
                        if (amazonBucketS3Compatible is not null)
                        {
                            repository.AmazonBucketS3Compatible_ServicePoint = amazonBucketS3Compatible.ServicePoint;
                            repository.AmazonBucketS3Compatible_CustomRegionId = amazonBucketS3Compatible.CustomRegionId;
                            repository.AmazonBucketS3Compatible_Name = amazonBucketS3Compatible.Name;
                        }
                    }
                    break;
                default:
                    // Unhandled V8 types fail the same way as in ParseV7.
                    throw new ArgumentOutOfRangeException(nameof(src), src, "Invalid object storage type");
            }

            return repository;
        }
        catch (Exception e)
        {
            // Wraps every failure, including the null checks on both arguments, so callers of both
            // versions catch one exception type.
            throw new ObjectParseException(e);
        }
    }
}
