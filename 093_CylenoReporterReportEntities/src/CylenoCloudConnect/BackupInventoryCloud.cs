/*
 * Describes one row of a wide, flat result set as a plain class. Entity Framework Core fills it
 * through the column name given in each Column attribute. The class also carries a ReportEntity
 * attribute holding a GUID-form string and two names. There are no methods or shared state: values
 * arrive only through the setters and leave only through the getters. Every value-type property is
 * nullable and every string can hold null, so a row may leave any column empty without
 * materialization failing. Columns of several differently shaped groups sit side by side in this
 * one class.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.ReportEntities;

namespace Cyleno.Reporter.ReportEntities.CylenoCloudConnect
{
    /// <summary>
    /// The three attribute arguments are compile-time string constants, so the same values are seen
    /// by anything that reads this attribute from the type.
    /// </summary>
    [ReportEntity("f266f30c-fe33-4f76-9a24-915f4650ead2", "dsData", "OutputTableName")]
    public class BackupInventoryCloud
	{
		/// <summary>
		/// The Column string, not the property name, binds each property to a result column. The
		/// two match throughout this class, so a property can be renamed without changing what it
		/// reads, as long as its attribute keeps the column's name.
		/// </summary>
		[Column("section_id")]
		public int? section_id { get; set; }

		/// <summary>
		/// Read as Guid?, so the source must supply a GUID-typed value or null here; a text value
		/// would not convert during materialization.
		/// </summary>
		[Column("row_id")]
		public Guid? row_id { get; set; }

		/// <summary>
		/// Typed long? rather than int?, so a 64-bit integer column fits; narrowing it to int?
		/// would make reads of such a column fail.
		/// </summary>
		[Column("bs_id")]
		public long? bs_id { get; set; }

		[Column("bs_name")]
		public string bs_name { get; set; }

		[Column("lic_type")]
		public string lic_type { get; set; }

		[Column("license_type")]
		public int? license_type { get; set; }

		/// <summary>
		/// Kept as text rather than bool, so any value the source returns, null included, passes
		/// through as a string with no conversion.
		/// </summary>
		[Column("is_vcp_supported")]
		public string is_vcp_supported { get; set; }

		[Column("license_monitoring_allowed")]
		public string license_monitoring_allowed { get; set; }

		[Column("licensed_sockets")]
		public int? licensed_sockets { get; set; }

		[Column("licensed_instances")]
		public int? licensed_instances { get; set; }

		[Column("used_sockets")]
		public int? used_sockets { get; set; }

		/// <summary>
		/// Unlike licensed_instances just above, which is int?, this is double? and can hold
		/// fractional values. The CLR type has to follow the column's store type, so neither should
		/// be changed alone.
		/// </summary>
		[Column("used_instances")]
		public double? used_instances { get; set; }

		/// <summary>
		/// TypeName sets the store type EF Core uses for this column to datetime instead of the
		/// provider's default for DateTime, which affects generated schema and how parameters
		/// against it are typed. The same override is on every DateTime? property in this class.
		/// </summary>
		[Column("supp_exp_date", TypeName = "datetime")]
		public DateTime? supp_exp_date { get; set; }

		[Column("lic_exp_date", TypeName = "datetime")]
		public DateTime? lic_exp_date { get; set; }

		[Column("vm_managed_objects")]
		public double? vm_managed_objects { get; set; }

		[Column("vm_used_inst")]
		public double? vm_used_inst { get; set; }

		[Column("nutanix_vm_managed_objects")]
		public double? nutanix_vm_managed_objects { get; set; }

		[Column("nutanix_vm_used_inst")]
		public double? nutanix_vm_used_inst { get; set; }

		[Column("workstation_managed_objects")]
		public double? workstation_managed_objects { get; set; }

		[Column("workstation_used_inst")]
		public double? workstation_used_inst { get; set; }

		[Column("server_managed_objects")]
		public double? server_managed_objects { get; set; }

		[Column("server_used_inst")]
		public double? server_used_inst { get; set; }

		[Column("plugin_server_managed_objects")]
		public double? plugin_server_managed_objects { get; set; }

		[Column("plugin_server_used_inst")]
		public double? plugin_server_used_inst { get; set; }

		[Column("objects_managed_objects")]
		public double? objects_managed_objects { get; set; }

		[Column("objects_used_inst")]
		public double? objects_used_inst { get; set; }

		[Column("vm_cloud_backup_managed_objects")]
		public double? vm_cloud_backup_managed_objects { get; set; }

		[Column("vm_cloud_backup_used_inst")]
		public double? vm_cloud_backup_used_inst { get; set; }

		[Column("vm_cloud_repl_managed_objects")]
		public double? vm_cloud_repl_managed_objects { get; set; }

		[Column("vm_cloud_repl_used_inst")]
		public double? vm_cloud_repl_used_inst { get; set; }

		/// <summary>
		/// The rental columns come in used and rental pairs per category, followed by a
		/// rental_total pair. Nothing here computes the totals from the parts; they hold whatever
		/// the query returns.
		/// </summary>
		[Column("rental_vm_cloud_backup_used_inst")]
		public double? rental_vm_cloud_backup_used_inst { get; set; }

		[Column("rental_vm_cloud_backup_rental_inst")]
		public double? rental_vm_cloud_backup_rental_inst { get; set; }

		[Column("rental_workstation_used_inst")]
		public double? rental_workstation_used_inst { get; set; }

		[Column("rental_workstation_rental_inst")]
		public double? rental_workstation_rental_inst { get; set; }

		[Column("rental_server_used_inst")]
		public double? rental_server_used_inst { get; set; }

		[Column("rental_server_rental_inst")]
		public double? rental_server_rental_inst { get; set; }

		[Column("rental_total_used_inst")]
		public double? rental_total_used_inst { get; set; }

		[Column("rental_total_rental_inst")]
		public double? rental_total_rental_inst { get; set; }

		[Column("ls_type")]
		public string ls_type { get; set; }

		[Column("ls_package")]
		public string ls_package { get; set; }

		[Column("cloud_vm_managed_objects")]
		public double? cloud_vm_managed_objects { get; set; }

		[Column("cloud_vm_used_inst")]
		public double? cloud_vm_used_inst { get; set; }

		[Column("file_shares_250_inst")]
		public double? file_shares_250_inst { get; set; }

		[Column("file_shares_250_managed_objects")]
		public double? file_shares_250_managed_objects { get; set; }

		/// <summary>
		/// The total is double? while license_used_capacity below is int?, so code dividing used by
		/// total works in double; each type still has to match its own column.
		/// </summary>
		[Column("license_total_capacity")]
		public double? license_total_capacity { get; set; }

		[Column("license_used_capacity")]
		public int? license_used_capacity { get; set; }

		/// <summary>
		/// This int column and license_exp_date below are separate columns; neither is derived from
		/// the other in this class.
		/// </summary>
		[Column("license_exp_int")]
		public int? license_exp_int { get; set; }

		[Column("license_exp_date", TypeName = "datetime")]
		public DateTime? license_exp_date { get; set; }

		[Column("bs_version")]
		public string bs_version { get; set; }

		[Column("proxy_count")]
		public int? proxy_count { get; set; }

		[Column("share_rep")]
		public int? share_rep { get; set; }

		[Column("win_rep")]
		public int? win_rep { get; set; }

		[Column("linux_rep")]
		public int? linux_rep { get; set; }

		[Column("sobr_num")]
		public int? sobr_num { get; set; }

		[Column("obj_stor_count")]
		public int? obj_stor_count { get; set; }

		[Column("lhr_count")]
		public int? lhr_count { get; set; }

		/// <summary>
		/// A long? identifier, like bs_id above, so it accepts 64-bit values.
		/// </summary>
		[Column("proxy_id")]
		public long? proxy_id { get; set; }

		[Column("transp_mode")]
		public string transp_mode { get; set; }

		[Column("proxy_name")]
		public string proxy_name { get; set; }

		[Column("bak_srv_name")]
		public string bak_srv_name { get; set; }

		[Column("max_num_of_conc_job")]
		public int? max_num_of_conc_job { get; set; }

		[Column("conn_datastores")]
		public string conn_datastores { get; set; }

		[Column("throttling")]
		public string throttling { get; set; }

		[Column("proxy_server_name")]
		public string proxy_server_name { get; set; }

		[Column("group_type")]
		public string group_type { get; set; }

		[Column("os_type")]
		public string os_type { get; set; }

		[Column("host_name")]
		public string host_name { get; set; }

		[Column("proxy_type")]
		public string proxy_type { get; set; }

		[Column("lib_name")]
		public string lib_name { get; set; }

		[Column("rep_id")]
		public string rep_id { get; set; }

		[Column("rep_type")]
		public string rep_type { get; set; }

		[Column("rep_name")]
		public string rep_name { get; set; }

		[Column("srv_name")]
		public string srv_name { get; set; }

		/// <summary>
		/// Repository sizes are decimal? rather than double?, so they keep exact decimal digits and
		/// need a decimal-compatible column to read from.
		/// </summary>
		[Column("rep_capacity")]
		public decimal? rep_capacity { get; set; }

		[Column("rep_free")]
		public decimal? rep_free { get; set; }

		[Column("bk_size")]
		public decimal? bk_size { get; set; }

		[Column("inc_size")]
		public decimal? inc_size { get; set; }

		[Column("backup_jobs")]
		public int? backup_jobs { get; set; }

		[Column("vms_count")]
		public int? vms_count { get; set; }

		[Column("type_repository")]
		public int? type_repository { get; set; }

		[Column("cloud_repository_id")]
		public Guid? cloud_repository_id { get; set; }

		[Column("file_shares_count")]
		public int? file_shares_count { get; set; }

		[Column("objects_count")]
		public int? objects_count { get; set; }

		[Column("is_external")]
		public int? is_external { get; set; }

		[Column("concat_name")]
		public string concat_name { get; set; }

		[Column("sobr_name")]
		public string sobr_name { get; set; }

		[Column("reg_ext_count")]
		public int? reg_ext_count { get; set; }

		/// <summary>
		/// Each reg_ext and arch_tier measure arrives as an _int column of type int? and a _value
		/// column of type decimal?, mapped independently. Keeping the two consistent depends on the
		/// query, not on this class.
		/// </summary>
		[Column("reg_ext_capacity_int")]
		public int? reg_ext_capacity_int { get; set; }

		[Column("reg_ext_capacity_value")]
		public decimal? reg_ext_capacity_value { get; set; }

		[Column("reg_ext_free_space_int")]
		public int? reg_ext_free_space_int { get; set; }

		[Column("reg_ext_free_space_value")]
		public decimal? reg_ext_free_space_value { get; set; }

		[Column("reg_ext_used_space_int")]
		public int? reg_ext_used_space_int { get; set; }

		[Column("reg_ext_used_space_value")]
		public decimal? reg_ext_used_space_value { get; set; }

		/// <summary>
		/// Same _int and _value layout as the reg_ext group above, with a separate count column
		/// first.
		/// </summary>
		[Column("arch_tier_count")]
		public int? arch_tier_count { get; set; }

		[Column("arch_tier_capacity_int")]
		public int? arch_tier_capacity_int { get; set; }

		[Column("arch_tier_capacity_value")]
		public decimal? arch_tier_capacity_value { get; set; }

		[Column("arch_tier_free_space_int")]
		public int? arch_tier_free_space_int { get; set; }

		[Column("arch_tier_free_space_value")]
		public decimal? arch_tier_free_space_value { get; set; }

		[Column("arch_tier_used_space_int")]
		public int? arch_tier_used_space_int { get; set; }

		[Column("arch_tier_used_space_value")]
		public decimal? arch_tier_used_space_value { get; set; }

		[Column("wan_name")]
		public string wan_name { get; set; }

		[Column("name")]
		public string name { get; set; }

		[Column("traffic_port")]
		public int? traffic_port { get; set; }

		[Column("connections_count")]
		public int? connections_count { get; set; }

		/// <summary>
		/// capacity and free_space are decimal?, the same numeric type as the repository sizes
		/// above.
		/// </summary>
		[Column("capacity")]
		public decimal? capacity { get; set; }

		[Column("free_space")]
		public decimal? free_space { get; set; }

		[Column("cache_path")]
		public string cache_path { get; set; }

		[Column("is_target")]
		public int? is_target { get; set; }

		[Column("enable_performance_mode")]
		public string enable_performance_mode { get; set; }

		[Column("cloud_id")]
		public long? cloud_id { get; set; }

		[Column("cloud_name")]
		public string cloud_name { get; set; }

		/// <summary>
		/// Carries the same datetime store-type override as the other DateTime? columns.
		/// </summary>
		[Column("cloud_expiration", TypeName = "datetime")]
		public DateTime? cloud_expiration { get; set; }

		[Column("repository_physical_id")]
		public long? repository_physical_id { get; set; }

		[Column("repository_physical_name")]
		public string repository_physical_name { get; set; }

		/// <summary>
		/// quota and used_quota are both double?, so the difference between them stays in double
		/// with no conversion.
		/// </summary>
		[Column("quota")]
		public double? quota { get; set; }

		[Column("used_quota")]
		public double? used_quota { get; set; }

		[Column("last_active", TypeName = "datetime")]
		public DateTime? last_active { get; set; }

		/// <summary>
		/// free_space above is decimal? while this column is double?, so the two are distinct
		/// columns with distinct types and cannot be swapped without changing the query.
		/// </summary>
		[Column("free_space_cloud")]
		public double? free_space_cloud { get; set; }

		[Column("gateway_id")]
		public long? gateway_id { get; set; }

		[Column("gateway_name")]
		public string gateway_name { get; set; }

		[Column("port")]
		public int? port { get; set; }

		[Column("ip_address")]
		public string ip_address { get; set; }

		[Column("gw_pool_name")]
		public string gw_pool_name { get; set; }

		[Column("pool_id")]
		public long? pool_id { get; set; }

		/// <summary>
		/// pool_id is long? while pool_uid is Guid?, so each pool can carry two differently typed
		/// identifiers, each read from its own column.
		/// </summary>
		[Column("pool_uid")]
		public Guid? pool_uid { get; set; }

		[Column("pool_name")]
		public string pool_name { get; set; }

		[Column("gw_count")]
		public int? gw_count { get; set; }

		[Column("table_id")]
		public long? table_id { get; set; }

		[Column("hwp_name")]
		public string hwp_name { get; set; }

		[Column("platform_stor_f_name")]
		public string platform_stor_f_name { get; set; }

		[Column("host_stor_name")]
		public string host_stor_name { get; set; }

		[Column("cpu")]
		public decimal? cpu { get; set; }

		[Column("mem")]
		public double? mem { get; set; }

		[Column("network_with_internet")]
		public long? network_with_internet { get; set; }

		/// <summary>
		/// Property and column share this exact spelling; the Column string must keep the spelling
		/// the result set uses, or the column will not bind to this property.
		/// </summary>
		[Column("network_wothout_internet")]
		public long? network_wothout_internet { get; set; }

		[Column("num_users")]
		public long? num_users { get; set; }

		[Column("num_vms")]
		public long? num_vms { get; set; }

		/// <summary>
		/// storage_tb and quota_tb below are decimal?, while mem above is double?, so arithmetic
		/// mixing them needs an explicit conversion.
		/// </summary>
		[Column("storage_tb")]
		public decimal? storage_tb { get; set; }

		[Column("hwp_uid")]
		public Guid? hwp_uid { get; set; }

		[Column("quota_tb")]
		public decimal? quota_tb { get; set; }

		/// <summary>
		/// cpu_ghz_int and cpu_ghz_value follow the same _int and _value layout as the storage
		/// groups above.
		/// </summary>
		[Column("cpu_ghz_int")]
		public int? cpu_ghz_int { get; set; }

		[Column("cpu_ghz_value")]
		public decimal? cpu_ghz_value { get; set; }

		[Column("mem_int")]
		public int? mem_int { get; set; }

		/// <summary>
		/// Unlike cpu_ghz_value, which is decimal?, mem_value is double?, matching mem above. Each
		/// _value property keeps the type of its own column rather than one shared numeric type.
		/// </summary>
		[Column("mem_value")]
		public double? mem_value { get; set; }
	}
}
