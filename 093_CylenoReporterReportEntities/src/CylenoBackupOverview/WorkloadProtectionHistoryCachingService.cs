/*
 * Maps rows of a report data set, tagged by ReportEntity with a GUID string, "dsData" and
 * "OutputTableName", onto one flat object. Its properties fall into three runs of columns:
 * per-session details from session_task_uid to immutable_till_utc; the section_id and row_id pair
 * with period columns and workload and session counts; and a key, group, value, color and
 * chart_order set. The class only binds columns, so counts, rates and totals are whatever the
 * source supplies. Nothing checks that sessions_total or workloads_total equal the sum of their
 * parts. Every property is nullable, so a row may leave any run empty.
 */
#pragma warning disable

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Cyleno.Reporter.ReportEntities.CylenoBackupOverview
{
	[ ReportEntity("1805e89f-3e7f-445c-936e-ca284deda413", "dsData", "OutputTableName")]
	public partial class WorkloadProtectionHistoryCachingService
	{
        /// <summary>
        /// Each Column attribute sits at the end of one line and applies to the property on the
        /// next line, so reordering lines changes bindings. Unlike the sibling entities, group here
        /// is a DateTime? with the "datetime" column type rather than a string. section_id is
        /// Int32?, as in BackupCDPSLACompilance, not the Int16? of the other monitoring entities.
        /// removal_date_utc and immutable_till_utc are named as UTC but mapped to "datetime", which
        /// carries no offset, so nothing in this class marks them as UTC. duration is an Int32?
        /// with no unit stated here.
        /// </summary>
        [Column("session_task_uid")]
		public Guid?		 session_task_uid		{ get; set; }        [Column("bp_server_id")]
		public Int64?		 bp_server_id		{ get; set; }        [Column("vm_uid")]
		public Guid?		 vm_uid		{ get; set; }        [Column("vm_name")]
		public string		 vm_name		{ get; set; }        [Column("vm_type")]
		public string		 vm_type		{ get; set; }        [Column("vm_id")]
		public Int64?		 vm_id		{ get; set; }        [Column("job_uid")]
		public Guid?		 job_uid		{ get; set; }        [Column("job_name")]
		public string		 job_name		{ get; set; }        [Column("start_time", TypeName = "datetime")]
		public DateTime?		 start_time		{ get; set; }        [Column("end_time", TypeName = "datetime")]
		public DateTime?		 end_time		{ get; set; }        [Column("bs_name")]
		public string		 bs_name		{ get; set; }        [Column("ent_appl_server")]
		public string		 ent_appl_server		{ get; set; }        [Column("proxy")]
		public string		 proxy		{ get; set; }        [Column("backup_status")]
		public string		 backup_status		{ get; set; }        [Column("platform")]
		public string		 platform		{ get; set; }        [Column("backup_mode")]
		public string		 backup_mode		{ get; set; }        [Column("job_type")]
		public string		 job_type		{ get; set; }        [Column("job_type_id")]
		public Int32?		 job_type_id		{ get; set; }        [Column("job_schedule_type")]
		public string		 job_schedule_type		{ get; set; }        [Column("target_name")]
		public string		 target_name		{ get; set; }        [Column("target_type")]
		public string		 target_type		{ get; set; }        [Column("rp_number")]
		public Int32?		 rp_number		{ get; set; }        [Column("tapes")]
		public string		 tapes		{ get; set; }        [Column("rp_size")]
		public Int64?		 rp_size		{ get; set; }        [Column("rp_copies")]
		public Int32?		 rp_copies		{ get; set; }        [Column("read_size")]
		public Int64?		 read_size		{ get; set; }        [Column("failure_message")]
		public string		 failure_message		{ get; set; }        [Column("gfs_period_type")]
		public Int32?		 gfs_period_type		{ get; set; }        [Column("removal_date_utc", TypeName = "datetime")]
		public DateTime?		 removal_date_utc		{ get; set; }        [Column("duration")]
		public Int32?		 duration		{ get; set; }        [Column("total_backup_size")]
		public Int64?		 total_backup_size		{ get; set; }        [Column("disk_excludes")]
		public string		 disk_excludes		{ get; set; }        [Column("immutable_till_utc", TypeName = "datetime")]
		public DateTime?		 immutable_till_utc		{ get; set; }        [Column("section_id")]
		public Int32?		 section_id		{ get; set; }        [Column("row_id")]
		public Guid?		 row_id		{ get; set; }        [Column("period_id")]
		public Int16?		 period_id		{ get; set; }        [Column("period_start", TypeName = "datetime")]
		public DateTime?		 period_start		{ get; set; }        [Column("period_end", TypeName = "datetime")]
		public DateTime?		 period_end		{ get; set; }        [Column("workloads_vm")]
		public Int32?		 workloads_vm		{ get; set; }        [Column("workloads_ag")]
		public Int32?		 workloads_ag		{ get; set; }        [Column("workloads_fs")]
		public Int32?		 workloads_fs		{ get; set; }        [Column("workloads_db")]
		public Int32?		 workloads_db		{ get; set; }        [Column("workloads_total")]
		public Int32?		 workloads_total		{ get; set; }        [Column("sessions_success")]
		public Int32?		 sessions_success		{ get; set; }        [Column("sessions_warning")]
		public Int32?		 sessions_warning		{ get; set; }        [Column("sessions_failure")]
		public Int32?		 sessions_failure		{ get; set; }        [Column("sessions_running")]
		public Int32?		 sessions_running		{ get; set; }        [Column("sessions_resulting")]
		public Int32?		 sessions_resulting		{ get; set; }        [Column("sessions_total")]
		public Int32?		 sessions_total		{ get; set; }        [Column("success_rate")]
		public decimal?		 success_rate		{ get; set; }        [Column("failure_rate")]
		public decimal?		 failure_rate		{ get; set; }        [Column("key")]
		public string		 key		{ get; set; }        [Column("group", TypeName = "datetime")]
		public DateTime?		 group		{ get; set; }        [Column("value")]
		public decimal?		 value		{ get; set; }        [Column("color")]
		public string		 color		{ get; set; }        [Column("chart_order")]
		public Int16?		 chart_order		{ get; set; }	}
}
