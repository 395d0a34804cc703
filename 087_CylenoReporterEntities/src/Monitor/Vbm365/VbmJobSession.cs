/*
 * Maps a row of monitor.VbmJobSession to an entity recording one run's times, progress, status,
 * throughput and retry fields. It links to a VbmJob and a VbmCopyJob. It also owns a collection of
 * VbmJobSessionLogItem rows, each of which carries a VbmJobSession reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Monitor.Vbm365;

[Table("VbmJobSession", Schema = "monitor")]
public class VbmJobSession
{
	/// <summary>
	/// The two attributes on one line act as separate [Key] and [Column] attributes; together with
	/// VbmServerId the uid forms the row's key.
	/// </summary>
	[Key, Column("uid")]
	public Guid Uid { get; set; }

	[Key, Column("vbm_server_id")]
	public long VbmServerId { get; set; }

	[Column("creation_time", TypeName = "datetime")]
	public DateTime? CreationTime { get; set; }

	[Column("end_time", TypeName = "datetime")]
	public DateTime? EndTime { get; set; }

	[Column("progress")]
	public int? Progress { get; set; }

	[Column("status")]
	public int? Status { get; set; }

	[Column("job_id")]
	public Guid? JobId { get; set; }

	/// <summary>
	/// Throughput, byte and object counts are long, so a value above 2,147,483,647, such as a 3 GB
	/// transfer, still fits.
	/// </summary>
	[Column("bytes_per_sec")]
	public long? BytesPerSec { get; set; }

	[Column("read_bytes_per_sec")]
	public long? ReadBytesPerSec { get; set; }

	[Column("write_bytes_per_sec")]
	public long? WriteBytesPerSec { get; set; }

	[Column("items_per_sec")]
	public long? ItemsPerSec { get; set; }

	[Column("transferred_data_bytes")]
	public long? TransferredDataBytes { get; set; }

	[Column("processed_objects")]
	public long? ProcessedObjects { get; set; }

	[Column("bottleneck")]
	public int? Bottleneck { get; set; }

	[Column("repository_id")]
	public Guid? RepositoryId { get; set; }

	[Column("proxy_id")]
	public Guid? ProxyId { get; set; }

	[Column("retry_count")]
	public int? RetryCount { get; set; }

	[Column("main_session_id")]
	public Guid? MainSessionId { get; set; }

	[Column("will_be_retried")]
	public bool? WillBeRetried { get; set; }

	[Column("details")]
	public string? Details { get; set; }

	public virtual VbmJob? VbmJob { get; set; }
	public virtual VbmCopyJob? VbmCopyJob { get; set; }
	public virtual ICollection<VbmJobSessionLogItem>? VbmJobSessionLogItems { get; set; }
}
