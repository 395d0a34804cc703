#pragma warning disable

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Cyleno.Reporter.ReportEntities.CylenoBackupMonitoring
{
	[ ReportEntity("71a64711-075d-4d2f-bb9b-c336a6fb9813", "dsData", "OutputTableName")]
	public partial class BackupCDPSLACompilance
	{
        /// <summary>
        /// Each Column attribute is written at the end of one property's line but applies to the
        /// property on the next line, so this first attribute stands alone; moving or deleting a
        /// line shifts which property an attribute binds. The Column string, not the property name,
        /// names the column, so spellings such as app_consistant_count or last_occured must stay in
        /// the string even if a property is renamed. is_under_sla is an Int32? while is_percent is
        /// a Boolean?. status and bottleneck are integers beside separate status_name and
        /// bottleneck_name strings that nothing here keeps in step.
        /// </summary>
        [Column("section_id")]
		public Int32?		 section_id		{ get; set; }        [Column("row_id")]
		public Guid?		 row_id		{ get; set; }        [Column("vm_entity_id")]
		public Int64?		 vm_entity_id		{ get; set; }        [Column("vm_name")]
		public string		 vm_name		{ get; set; }        [Column("job_uid")]
		public Guid?		 job_uid		{ get; set; }        [Column("policy_name")]
		public string		 policy_name		{ get; set; }        [Column("bp_server_id")]
		public Int64?		 bp_server_id		{ get; set; }        [Column("vm_original")]
		public string		 vm_original		{ get; set; }        [Column("vm_original_host")]
		public string		 vm_original_host		{ get; set; }        [Column("vm_target")]
		public string		 vm_target		{ get; set; }        [Column("vm_target_host")]
		public string		 vm_target_host		{ get; set; }        [Column("app_consistant_count")]
		public Int32?		 app_consistant_count		{ get; set; }        [Column("csh_consistant_count")]
		public Int32?		 csh_consistant_count		{ get; set; }        [Column("sla")]
		public Int32?		 sla		{ get; set; }        [Column("max_delay")]
		public Int64?		 max_delay		{ get; set; }        [Column("read_size")]
		public Int64?		 read_size		{ get; set; }        [Column("transferred_size")]
		public Int64?		 transferred_size		{ get; set; }        [Column("rpo")]
		public Int32?		 rpo		{ get; set; }        [Column("status")]
		public Int32?		 status		{ get; set; }        [Column("bottleneck")]
		public Int32?		 bottleneck		{ get; set; }        [Column("last_success_date", TypeName = "datetime")]
		public DateTime?		 last_success_date		{ get; set; }        [Column("is_under_sla")]
		public Int32?		 is_under_sla		{ get; set; }        [Column("last_run_description")]
		public string		 last_run_description		{ get; set; }        [Column("err_count")]
		public Int32?		 err_count		{ get; set; }        [Column("warn_count")]
		public Int32?		 warn_count		{ get; set; }        [Column("success_count")]
		public Int32?		 success_count		{ get; set; }        [Column("object_id")]
		public Int32?		 object_id		{ get; set; }        [Column("current_job_uid")]
		public Guid?		 current_job_uid		{ get; set; }        [Column("bottleneck_name")]
		public string		 bottleneck_name		{ get; set; }        [Column("status_name")]
		public string		 status_name		{ get; set; }        [Column("bv_group")]
		public string		 bv_group		{ get; set; }        [Column("category")]
		public string		 category		{ get; set; }        [Column("key")]
		public string		 key		{ get; set; }        [Column("group")]
		public string		 group		{ get; set; }        [Column("value")]
		public decimal?		 value		{ get; set; }        [Column("color")]
		public string		 color		{ get; set; }        [Column("bs_name")]
		public string		 bs_name		{ get; set; }        [Column("repeat_count")]
		public Int32?		 repeat_count		{ get; set; }        [Column("last_occured", TypeName = "datetime")]
		public DateTime?		 last_occured		{ get; set; }        [Column("is_percent")]
		public Boolean?		 is_percent		{ get; set; }        [Column("chart_order")]
		public Int16?		 chart_order		{ get; set; }	}
}
