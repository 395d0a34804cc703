namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Vb365
{
    /// <summary>
    /// Information about object storage repository in Cyleno Backup for Microsoft 365 server.
    /// </summary>
    public class Vb365ObjectStorageRepositoryInfo
    {
        /// <summary>
        /// Unique identifier of the object storage repository in Cyleno Reporter.
        /// </summary>
        public long ObjectStorageRepositoryId { get; set; }
        /// <summary>
        /// Unique identifier of the object storage repository in Cyleno Backup for Microsoft 365.
        /// </summary>
        public Guid? ObjectStorageRepositoryUidInVb365 { get; set; }
        /// <summary>
        /// Name of the object storage repository.
        /// </summary>
        public string? Name { get; set; }
        /// <summary>
        /// Unique identifier of the Cyleno Backup for Microsoft 365 server in Cyleno Reporter.
        /// </summary>
        public long? Vb365ServerId { get; set; }
        /// <summary>
        /// Folder name in the object storage where Cyleno Backup for Microsoft 365 keeps its backup files.
        /// </summary>
        public string? Folder { get; set; }
        /// <summary>
        /// Description of the object storage repository.
        /// </summary>
        public string? Description { get; set; }
        /// <summary>
        /// Unique identifier of the object storage account in Cyleno Reporter.
        /// </summary>
        public Guid? AccountUid { get; set; }
        /// <summary>
        /// Indicates if the limit on the allowed storage capacity is enabled.
        /// </summary>
        public bool? SizeLimitEnabled { get; set; }
        /// <summary>
        /// Storage capacity limit in bytes.
        /// </summary>
        public long? SizeLimitBytes { get; set; }
        /// <summary>
        /// Used space in bytes.
        /// </summary>
        public long? UsedSpaceBytes { get; set; }
        /// <summary>
        /// Free space in bytes.
        /// </summary>
        public long? FreeSpaceBytes { get; set; }
        /// <summary>
        /// Object storage repository type.
        /// </summary>
        public Vb365ObjectStorageRepositoryType Type { get; set; }
        /// <summary>
        /// Indicates if AWS Glacier Deep Archive storage class is enabled.
        /// </summary>
        public bool? GlacierDeepArchiveEnabled { get; set; }
        /// <summary>
        /// Indicates if the storage tiering is enabled.
        /// </summary>
        public bool? IaStorageClassEnabled { get; set; }
        /// <summary>
        /// Indicates if the Azure Archive tier in Azure Blob or Azure Data Lake Storage is enabled.
        /// </summary>
        public bool? UseArchiverAppliance { get; set; }
        /// <summary>
        /// Name of the S3-Compatible bucket.
        /// </summary>
        public string? AmazonBucketS3CompatibleName { get; set; }
        /// <summary>
        /// Region ID of the S3-Compatible bucket.
        /// </summary>
        public string? AmazonBucketS3CompatibleCustomRegionId { get; set; }
        /// <summary>
        /// Name of the Amazon S3 bucket.
        /// </summary>
        public string? AmazonBucketS3AwsName { get; set; }
        /// <summary>
        /// Type of the Amazon S3 bucket region.
        /// </summary>
        public Vb365AwsRegionType AmazonBucketS3AwsRegionType { get; set; }
        /// <summary>
        /// Amazon S3 bucket region encoded with the region ID.
        /// </summary>
        public string? AmazonBucketS3AwsRegionName { get; set; }
        /// <summary>
        /// Amazon S3 bucket region ID.
        /// </summary>
        public string? AmazonBucketS3AwsRegionId { get; set; }
        /// <summary>
        /// Name of the Azure Blob container.
        /// </summary>
        public string? AzureContainerName { get; set; }
        /// <summary>
        /// Type of the Azure Blob storage regions.
        /// </summary>
        public Vb365AwsRegionType AzureContainerRegionType { get; set; }
    }
}
