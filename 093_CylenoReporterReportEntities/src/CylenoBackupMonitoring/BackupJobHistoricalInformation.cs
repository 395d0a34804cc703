/*
 * Declares two row shapes that pass the same first ReportEntity argument but name different
 * datasets: BackupJobHistoricalInformation names dsCollectingData and
 * BackupJobHistoricalInformationCachingService names dsData. Both bind every nullable property to
 * a same-named column through Column, and neither holds logic or state. The second class repeats
 * most of the first class's columns in the same order. It leaves out bakup_transfered_size,
 * bakup_processing_rate, job_session_duration, backup_vm_start_time, backup_vm_duration,
 * task_start_time and task_duration. It then appends key, group_string, group_datetime, value,
 * color, start_time and duration. Code that fills or reads one shape cannot count on a column that
 * only the other one has.
 */
using Cyleno.Reporter.Sdk;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupMonitoring
{
    /// <summary>
    /// The third argument is the literal OutputTableName on every entity in these files, while the
    /// first two differ per class; dsCollectingData here matches BackupObjectsChangeTracking.
    /// </summary>
    [ReportEntity("e5f36e2f-dc78-4418-b963-39f267db75d8", "dsCollectingData", "OutputTableName")]
    public class BackupJobHistoricalInformation
    {
        /// <summary>
        /// section_id is int in both classes of this file but Int16 in the other entities, so a
        /// value such as 40000 fits here and not there.
        /// </summary>
        [Column("section_id")]
        public int? section_id { get; set; }
        [Column("row_id")]
        public Guid? row_id { get; set; }
        [Column("job_uid")]
        public Guid? job_uid { get; set; }
        [Column("bp_server_id")]
        public Int64? bp_server_id { get; set; }
        [Column("job_name")]
        public string? job_name { get; set; }
        [Column("job_session_uid")]
        public Guid? job_session_uid { get; set; }
        /// <summary>
        /// All three DateTime properties in this class carry TypeName datetime. The duration
        /// columns beside them, such as job_session_duration, are plain int columns whose unit the
        /// class does not fix.
        /// </summary>
        [Column("job_start_time", TypeName = "datetime")]
        public DateTime? job_start_time { get; set; }
        [Column("job_status")]
        public string? job_status { get; set; }
        [Column("bakup_full_size")]
        public Int64? bakup_full_size { get; set; }
        [Column("bakup_source_size")]
        public Int64? bakup_source_size { get; set; }
        [Column("bakup_transfered_size")]
        public Int64? bakup_transfered_size { get; set; }
        /// <summary>
        /// bakup_processing_rate is Int64, while successed_runs_percent and the four load columns
        /// are decimal, so only the latter can keep fractions such as 12.5.
        /// </summary>
        [Column("bakup_processing_rate")]
        public Int64? bakup_processing_rate { get; set; }
        [Column("backuped_vms")]
        public int? backuped_vms { get; set; }
        [Column("job_session_duration")]
        public int? job_session_duration { get; set; }
        [Column("incr_vm_backup")]
        public int? incr_vm_backup { get; set; }
        [Column("full_vm_backup")]
        public int? full_vm_backup { get; set; }
        [Column("successed_vm_backup")]
        public int? successed_vm_backup { get; set; }
        [Column("total_vm_backuped")]
        public int? total_vm_backuped { get; set; }
        [Column("successed_runs_percent")]
        public decimal? successed_runs_percent { get; set; }
        [Column("restore_point_type")]
        public string? restore_point_type { get; set; }
        /// <summary>
        /// job_type is an int and job_type_name a separate string. The class stores them
        /// independently, so whoever fills a row has to set each one.
        /// </summary>
        [Column("job_type")]
        public int? job_type { get; set; }
        [Column("job_type_name")]
        public string? job_type_name { get; set; }
        [Column("source_files")]
        public Int64? source_files { get; set; }
        [Column("processed_files")]
        public Int64? processed_files { get; set; }
        [Column("backed_up_files")]
        public Int64? backed_up_files { get; set; }
        [Column("tapes")]
        public string? tapes { get; set; }
        /// <summary>
        /// add_page_break is an int?, while is_vapp below is a bool?, so these two flag-like
        /// columns take different value types.
        /// </summary>
        [Column("add_page_break")]
        public int? add_page_break { get; set; }
        [Column("platform")]
        public int? platform { get; set; }
        [Column("bs_name")]
        public string? bs_name { get; set; }
        [Column("object_processed")]
        public string? object_processed { get; set; }
        [Column("vm_uid")]
        public Guid? vm_uid { get; set; }
        [Column("vm_name")]
        public string? vm_name { get; set; }
        [Column("backup_type")]
        public string? backup_type { get; set; }
        [Column("job_session_backup_type")]
        public string? job_session_backup_type { get; set; }
        [Column("backup_vm_start_time", TypeName = "datetime")]
        public DateTime? backup_vm_start_time { get; set; }
        [Column("backup_vm_duration")]
        public int? backup_vm_duration { get; set; }
        [Column("processing_rate")]
        public Int64? processing_rate { get; set; }
        [Column("source_load")]
        public decimal? source_load { get; set; }
        [Column("proxy_load")]
        public decimal? proxy_load { get; set; }
        [Column("network_load")]
        public decimal? network_load { get; set; }
        [Column("target_load")]
        public decimal? target_load { get; set; }
        [Column("transferred")]
        public Int64? transferred { get; set; }
        [Column("src_transport_mode")]
        public string? src_transport_mode { get; set; }
        [Column("target_transport_mode")]
        public string? target_transport_mode { get; set; }
        [Column("read_size")]
        public Int64? read_size { get; set; }
        [Column("processed_used_size")]
        public Int64? processed_used_size { get; set; }
        /// <summary>
        /// is_vapp, parent_session_id and parent_vapp_name are independent nullable columns, and
        /// nothing in the class requires the parent columns to be set when is_vapp is true.
        /// </summary>
        [Column("is_vapp")]
        public bool? is_vapp { get; set; }
        [Column("parent_session_id")]
        public Guid? parent_session_id { get; set; }
        [Column("parent_vapp_name")]
        public string? parent_vapp_name { get; set; }
        [Column("bs_version")]
        public string? bs_version { get; set; }
        /// <summary>
        /// server_id is a Guid and bp_server_id is an Int64; they are separate columns of different
        /// types and hold no shared value.
        /// </summary>
        [Column("server_id")]
        public Guid? server_id { get; set; }
        [Column("source_name")]
        public string? source_name { get; set; }
        [Column("file_share")]
        public string? file_share { get; set; }
        [Column("file_mask")]
        public string? file_mask { get; set; }
        [Column("task_start_time", TypeName = "datetime")]
        public DateTime? task_start_time { get; set; }
        [Column("task_duration")]
        public int? task_duration { get; set; }
        [Column("media_pool")]
        public string? media_pool { get; set; }
    }

    /// <summary>
    /// Same first ReportEntity argument as the class above; only the dataset name, dsData instead
    /// of dsCollectingData, tells the two apart.
    /// </summary>
    [ReportEntity("e5f36e2f-dc78-4418-b963-39f267db75d8", "dsData", "OutputTableName")]
    public class BackupJobHistoricalInformationCachingService
    {
        [Column("section_id")]
        public int? section_id { get; set; }
        [Column("row_id")]
        public Guid? row_id { get; set; }
        [Column("job_uid")]
        public Guid? job_uid { get; set; }
        [Column("bp_server_id")]
        public Int64? bp_server_id { get; set; }
        [Column("job_name")]
        public string? job_name { get; set; }
        [Column("job_session_uid")]
        public Guid? job_session_uid { get; set; }
        [Column("job_start_time", TypeName = "datetime")]
        public DateTime? job_start_time { get; set; }
        [Column("job_status")]
        public string? job_status { get; set; }
        /// <summary>
        /// backuped_vms follows bakup_source_size directly here, because bakup_transfered_size and
        /// bakup_processing_rate are absent from this shape. The same holds for
        /// job_session_duration, which follows backuped_vms in the class above.
        /// </summary>
        [Column("bakup_full_size")]
        public Int64? bakup_full_size { get; set; }
        [Column("bakup_source_size")]
        public Int64? bakup_source_size { get; set; }
        [Column("backuped_vms")]
        public int? backuped_vms { get; set; }
        [Column("incr_vm_backup")]
        public int? incr_vm_backup { get; set; }
        [Column("full_vm_backup")]
        public int? full_vm_backup { get; set; }
        [Column("successed_vm_backup")]
        public int? successed_vm_backup { get; set; }
        [Column("total_vm_backuped")]
        public int? total_vm_backuped { get; set; }
        [Column("successed_runs_percent")]
        public decimal? successed_runs_percent { get; set; }
        [Column("restore_point_type")]
        public string? restore_point_type { get; set; }
        [Column("job_type")]
        public int? job_type { get; set; }
        [Column("job_type_name")]
        public string? job_type_name { get; set; }
        [Column("source_files")]
        public Int64? source_files { get; set; }
        [Column("processed_files")]
        public Int64? processed_files { get; set; }
        [Column("backed_up_files")]
        public Int64? backed_up_files { get; set; }
        [Column("tapes")]
        public string? tapes { get; set; }
        [Column("add_page_break")]
        public int? add_page_break { get; set; }
        [Column("platform")]
        public int? platform { get; set; }
        [Column("bs_name")]
        public string? bs_name { get; set; }
        [Column("object_processed")]
        public string? object_processed { get; set; }
        [Column("vm_uid")]
        public Guid? vm_uid { get; set; }
        [Column("vm_name")]
        public string? vm_name { get; set; }
        [Column("backup_type")]
        public string? backup_type { get; set; }
        [Column("job_session_backup_type")]
        public string? job_session_backup_type { get; set; }
        /// <summary>
        /// processing_rate follows job_session_backup_type directly, because backup_vm_start_time
        /// and backup_vm_duration are absent from this class.
        /// </summary>
        [Column("processing_rate")]
        public Int64? processing_rate { get; set; }
        [Column("source_load")]
        public decimal? source_load { get; set; }
        [Column("proxy_load")]
        public decimal? proxy_load { get; set; }
        [Column("network_load")]
        public decimal? network_load { get; set; }
        [Column("target_load")]
        public decimal? target_load { get; set; }
        [Column("transferred")]
        public Int64? transferred { get; set; }
        [Column("src_transport_mode")]
        public string? src_transport_mode { get; set; }
        [Column("target_transport_mode")]
        public string? target_transport_mode { get; set; }
        [Column("read_size")]
        public Int64? read_size { get; set; }
        [Column("processed_used_size")]
        public Int64? processed_used_size { get; set; }
        [Column("is_vapp")]
        public bool? is_vapp { get; set; }
        [Column("parent_session_id")]
        public Guid? parent_session_id { get; set; }
        [Column("parent_vapp_name")]
        public string? parent_vapp_name { get; set; }
        [Column("bs_version")]
        public string? bs_version { get; set; }
        [Column("server_id")]
        public Guid? server_id { get; set; }
        [Column("source_name")]
        public string? source_name { get; set; }
        [Column("file_share")]
        public string? file_share { get; set; }
        [Column("file_mask")]
        public string? file_mask { get; set; }
        /// <summary>
        /// media_pool is the last column shared with the class above. task_start_time and
        /// task_duration, which precede it there, are absent here.
        /// </summary>
        [Column("media_pool")]
        public string? media_pool { get; set; }
        /// <summary>
        /// From here on, the columns exist only in this class. Other entities have a single group
        /// column, but here it is split into group_string and group_datetime, so a row can carry a
        /// text grouping, a datetime grouping, or both.
        /// </summary>
        [Column("key")]
        public string? key { get; set; }
        [Column("group_string")]
        public string? group_string { get; set; }
        [Column("group_datetime", TypeName = "datetime")]
        public DateTime? group_datetime { get; set; }
        /// <summary>
        /// value is decimal here, against Int64 in BackupCopyJob and int in BackupJobStatus, so it
        /// can hold fractional amounts.
        /// </summary>
        [Column("value")]
        public decimal? value { get; set; }
        /// <summary>
        /// color is a plain string whose format nothing in this class restricts.
        /// </summary>
        [Column("color")]
        public string? color { get; set; }
        /// <summary>
        /// Only start_time gets TypeName datetime among these last columns. duration is an int
        /// whose unit the class does not fix, as with job_session_duration in the class above.
        /// </summary>
        [Column("start_time", TypeName = "datetime")]
        public DateTime? start_time { get; set; }
        [Column("duration")]
        public int? duration { get; set; }
    }
}
