/*
 * Maps a row of monitor.VbmObjectStorageRepository to an entity with capacity and usage in bytes,
 * storage tier flags, and bucket or container settings for Amazon S3 and Azure. Unlike the
 * uid-keyed tables, it is keyed by a numeric Id that it shares with an Entity row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmObjectStorageRepository", Schema = "monitor")]
public class VbmObjectStorageRepository
{
	/// <summary>
	/// Uid and VbmServerId are plain nullable columns here, not part of the key, so nothing in this
	/// class requires them to be unique.
	/// </summary>
	[Key]
	[Column("id")]
	public long Id { get; set; }

	[Column("uid")]
	public Guid? Uid { get; set; }

	[Column("vbm_server_id")]
	public long? VbmServerId { get; set; }

	[Column("folder")]
	public string? Folder { get; set; }

	[Column("description")]
	public string? Description { get; set; }

	[Column("account_id")]
	public Guid? AccountId { get; set; }

	[Column("size_limit_enabled")]
	public bool? SizeLimitEnabled { get; set; }

	/// <summary>
	/// Sizes are long byte counts, so 5 TiB (5,497,558,138,880 bytes) fits where an int would
	/// overflow.
	/// </summary>
	[Column("size_limit_bytes")]
	public long? SizeLimitBytes { get; set; }

	[Column("used_space_bytes")]
	public long? UsedSpaceBytes { get; set; }

	[Column("free_space_bytes")]
	public long? FreeSpaceBytes { get; set; }

	[Column("type")]
	public int? Type { get; set; }

	[Column("glacier_deep_archive_enabled")]
	public bool? GlacierDeepArchiveEnabled { get; set; }

	[Column("ia_storage_class_enabled")]
	public bool? IaStorageClassEnabled { get; set; }

	[Column("use_archiver_appliance")]
	public bool? UseArchiverAppliance { get; set; }

	[Column("amazon_bucket_s3_compatible_custom_region_id")]
	public string? AmazonBucketS3CompatibleCustomRegionId { get; set; }

	[Column("amazon_bucket_s3_compatible_name")]
	public string? AmazonBucketS3CompatibleName { get; set; }

	[Column("amazon_bucket_s3_aws_region_type")]
	public int? AmazonBucketS3AwsRegionType { get; set; }

	[Column("amazon_bucket_s3_aws_region_name")]
	public string? AmazonBucketS3AwsRegionName { get; set; }

	[Column("amazon_bucket_s3_aws_region_id")]
	public string? AmazonBucketS3AwsRegionId { get; set; }

	[Column("amazon_bucket_s3_aws_name")]
	public string? AmazonBucketS3AwsName { get; set; }

	[Column("azure_container_region_type")]
	public int? AzureContainerRegionType { get; set; }

	[Column("azure_container_name")]
	public string? AzureContainerName { get; set; }

	/// <summary>
	/// [ForeignKey(nameof(Id))] makes the primary key also the foreign key to Entity, so each row
	/// extends the one Entity row with the same Id and no Entity can have two.
	/// </summary>
	[ForeignKey(nameof(Id))]
	public virtual Entity? Entity { get; set; }
	public virtual VbmServer? VbmServer { get; set; }
	public virtual VbmRepository? VbmRepository { get; set; }
}
