/*
 * Describes one row of backup file growth output and holds no logic. The row covers repository
 * capacity figures per backup server, per-file restore point sizes with deduplication and
 * compression rates, job and VM counts, and the chart fields key, group, value, color and time.
 * Each property maps to a column of the same name through Column, and every property is nullable.
 * timestamp, backup_date and time are stored as datetime.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupCapacityPlanning;

[ReportEntity("7b97bc28-2fb5-47e7-8c8e-8d5a1d5f1839", "dsData", "OutputTableName")]
public class BackupFilesGrowthNew
{
  /// <summary>
  /// short? limits section_id to -32,768..32,767, which is narrower than the int? or long? used for
  /// the same column in the other entities.
  /// </summary>
  [Column("section_id")] public short? section_id { get; set; } // id of the section in which row maintains
  [Column("row_id")] public Guid? row_id { get; set; } // GROUP BY op_row_id
  [Column("bs_id")] public long? bs_id { get; set; } // bs_id
  [Column("bs_name")] public string? bs_name { get; set; } // bs_name
  [Column("repository_id")] public long? repository_id { get; set; } // repository_id
  [Column("repository_name")] public string? repository_name { get; set; } // repository_name
  [Column("timestamp", TypeName = "datetime")] public DateTime? timestamp { get; set; } // timestamp
  [Column("repository_free")] public long? repository_free { get; set; } // repository_free
  [Column("repository_used")] public long? repository_used { get; set; } // repository_used
  [Column("repository_capacity")] public long? repository_capacity { get; set; } // repository_capacity
  /// <summary>
  /// repository_type is an int? code here, whereas BackupCapacityPlanning holds a column of the
  /// same name as text.
  /// </summary>
  [Column("repository_type")] public int? repository_type { get; set; } // repository_type
  [Column("cloud_repository_id")] public Guid? cloud_repository_id { get; set; } // cloud_repository_id
  [Column("vm_uid")] public Guid? vm_uid { get; set; } // vm_uid
  [Column("vm_name")] public string? vm_name { get; set; } // vm_name
  [Column("file_uid")] public Guid? file_uid { get; set; } // file_uid
  [Column("file_type")] public string? file_type { get; set; } // file_type
  [Column("backup_date", TypeName = "datetime")] public DateTime? backup_date { get; set; } // backup_date
  [Column("rp_size")] public long? rp_size { get; set; } // rp_size
  /// <summary>
  /// decimal? keeps the rate as an exact base-10 value rather than a binary floating-point one.
  /// compression_rate uses the same type.
  /// </summary>
  [Column("deduplication_rate")] public decimal? deduplication_rate { get; set; } // deduplication_rate
  [Column("compression_rate")] public decimal? compression_rate { get; set; } // compression_rate
  [Column("total_size")] public long? total_size { get; set; } // total_size
  [Column("full_backup_size")] public long? full_backup_size { get; set; } // full_backup_size
  [Column("incr_backup_size")] public long? incr_backup_size { get; set; } // incr_backup_size
  [Column("backup_jobs")] public int? backup_jobs { get; set; } // backup_jobs
  [Column("job_runs")] public int? job_runs { get; set; } // job_runs
  [Column("stored_vms")] public int? stored_vms { get; set; } // stored_vms
  [Column("job_name")] public string? job_name { get; set; } // job_name
  [Column("count_vms")] public int? count_vms { get; set; } // count_vms
  [Column("key")] public string? key { get; set; } // key in chart
  [Column("group")] public string? group { get; set; } // group in chart
  [Column("value")] public long? value { get; set; } // value in chart
  [Column("color")] public string? color { get; set; } // color in chart
  /// <summary>
  /// time is a DateTime typed datetime here, while BackupCapacityPlanning maps its time column to
  /// DateOnly.
  /// </summary>
  [Column("time", TypeName = "datetime")] public DateTime? time { get; set; } // time in chart
}
