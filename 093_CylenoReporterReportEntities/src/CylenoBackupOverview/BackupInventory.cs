/*
 * Describes the shape of one report result row; it has no behaviour of its own. Each property
 * carries a Column attribute that names the result column it is read from, so a mapper that
 * honours those attributes, such as EF Core, matches the columns by those names. Every property is
 * nullable, so a row with a NULL in any column still loads, and consumers must allow for null in
 * every field. The ReportEntity attribute attaches a fixed identifier string and the names
 * "dsData" and "OutputTableName"; the class itself does nothing with them.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupOverview
{
    /// <summary>
    /// The identifier string differs among the four entity classes here, while the other two
    /// arguments are the same in all of them, so this string is the only attribute value that sets
    /// this class apart.
    /// </summary>
    [ReportEntity("42bde781-52f1-4e97-bb08-54566aac1fac","dsData","OutputTableName")]
    public class BackupInventory
    {
        /// <summary>
        /// section_id is Int16 here, while the other entity classes in this namespace declare it as
        /// Int32, so this property can hold only values from -32768 to 32767.
        /// </summary>
        [Column("section_id")]
        public Int16? section_id { get; set; }
        /// <summary>
        /// Each entity class in this namespace starts with section_id and row_id, so code that
        /// handles rows generically can count on those two names being present.
        /// </summary>
        [Column("row_id")]
        public Guid? row_id { get; set; }
        /// <summary>
        /// id and bs_id are 64-bit, so they accept values beyond the Int32 limit of 2147483647.
        /// </summary>
        [Column("id")]
        public Int64? id { get; set; }
        [Column("name")]
        public String? name { get; set; }
        [Column("bs_id")]
        public Int64? bs_id { get; set; }
        [Column("bs_name")]
        public String? bs_name { get; set; }
        [Column("bs_version")]
        public String? bs_version { get; set; }
        [Column("lic_type")]
        public String? lic_type { get; set; }
        /// <summary>
        /// is_vcp_supported is a string rather than a bool, so it holds whatever text the query
        /// returns, and any check on it must compare that text.
        /// </summary>
        [Column("is_vcp_supported")]
        public String? is_vcp_supported { get; set; }
        /// <summary>
        /// The licensed counts are whole numbers, while used_instances is a Double, so usage can be
        /// fractional, for example 2.5 used against 3 licensed; comparing the two mixes Int32 and
        /// Double arithmetic.
        /// </summary>
        [Column("licensed_sockets")]
        public Int32? licensed_sockets { get; set; }
        [Column("licensed_instances")]
        public Int32? licensed_instances { get; set; }
        [Column("used_sockets")]
        public Int32? used_sockets { get; set; }
        [Column("used_instances")]
        public Double? used_instances { get; set; }
        /// <summary>
        /// Both expiry dates declare datetime as their store type through TypeName instead of
        /// leaving the provider to choose its default mapping for DateTime.
        /// </summary>
        [Column("supp_exp_date", TypeName = "datetime")]
        public DateTime? supp_exp_date { get; set; }
        [Column("lic_exp_date", TypeName = "datetime")]
        public DateTime? lic_exp_date { get; set; }
        /// <summary>
        /// The per-kind instance figures are Doubles like used_instances; the class neither adds
        /// them up nor checks them against used_instances, and each one is read from its own
        /// column.
        /// </summary>
        [Column("vm_used_inst")]
        public Double? vm_used_inst { get; set; }
        [Column("workstation_used_inst")]
        public Double? workstation_used_inst { get; set; }
        [Column("server_used_inst")]
        public Double? server_used_inst { get; set; }
        [Column("plugin_server_used_inst")]
        public Double? plugin_server_used_inst { get; set; }
        [Column("objects_used_inst")]
        public Double? objects_used_inst { get; set; }
        [Column("ls_type")]
        public String? ls_type { get; set; }
        [Column("ls_package")]
        public String? ls_package { get; set; }
        [Column("cloud_vm_used_inst")]
        public Double? cloud_vm_used_inst { get; set; }
        [Column("file_shares_250_inst")]
        public Double? file_shares_250_inst { get; set; }
        /// <summary>
        /// The license capacity figures are Int64, so values above 2147483647 fit; used capacity is
        /// read as its own column, not derived from the total.
        /// </summary>
        [Column("license_total_capacity")]
        public Int64? license_total_capacity { get; set; }
        [Column("license_used_capacity")]
        public Int64? license_used_capacity { get; set; }
        [Column("license_support_id")]
        public String? license_support_id { get; set; }
        [Column("license_licensed_to")]
        public String? license_licensed_to { get; set; }
        /// <summary>
        /// proxy_count through lhr_count are independent Int32 counts read directly from their
        /// columns.
        /// </summary>
        [Column("proxy_count")]
        public Int32? proxy_count { get; set; }
        [Column("share_rep")]
        public Int32? share_rep { get; set; }
        [Column("win_rep")]
        public Int32? win_rep { get; set; }
        [Column("linux_rep")]
        public Int32? linux_rep { get; set; }
        [Column("sobr_num")]
        public Int32? sobr_num { get; set; }
        [Column("obj_stor_count")]
        public Int32? obj_stor_count { get; set; }
        [Column("lhr_count")]
        public Int32? lhr_count { get; set; }
        [Column("transp_mode")]
        public String? transp_mode { get; set; }
        [Column("max_num_of_conc_job")]
        public Int32? max_num_of_conc_job { get; set; }
        [Column("conn_datastores")]
        public String? conn_datastores { get; set; }
        [Column("throttling")]
        public String? throttling { get; set; }
        [Column("group_type")]
        public String? group_type { get; set; }
        [Column("os_type")]
        public String? os_type { get; set; }
        [Column("host_name")]
        public String? host_name { get; set; }
        [Column("proxy_type")]
        public String? proxy_type { get; set; }
        [Column("lib_name")]
        public String? lib_name { get; set; }
        [Column("rep_type")]
        public String? rep_type { get; set; }
        /// <summary>
        /// rep_capacity, rep_free and rep_used are three separate columns and nothing here computes
        /// one from the others, so a capacity of 100 with 40 free need not arrive with a used value
        /// of 60 unless the query makes it so.
        /// </summary>
        [Column("rep_capacity")]
        public Int64? rep_capacity { get; set; }
        [Column("rep_free")]
        public Int64? rep_free { get; set; }
        [Column("rep_used")]
        public Int64? rep_used { get; set; }
        [Column("bk_size")]
        public Int64? bk_size { get; set; }
        [Column("inc_size")]
        public Int64? inc_size { get; set; }
        [Column("backup_jobs")]
        public Int32? backup_jobs { get; set; }
        [Column("vms_count")]
        public Int32? vms_count { get; set; }
        [Column("file_shares_count")]
        public Int32? file_shares_count { get; set; }
        [Column("objects_count")]
        public Int32? objects_count { get; set; }
        [Column("reg_ext_count")]
        public Int32? reg_ext_count { get; set; }
        /// <summary>
        /// The reg_ext and arch_tier groups follow the same pattern as the rep_ trio: counts are
        /// Int32, space figures are Int64, and none of them is derived from another.
        /// </summary>
        [Column("reg_ext_capacity")]
        public Int64? reg_ext_capacity { get; set; }
        [Column("reg_ext_free_space")]
        public Int64? reg_ext_free_space { get; set; }
        [Column("reg_ext_used_space")]
        public Int64? reg_ext_used_space { get; set; }
        [Column("arch_tier_count")]
        public Int32? arch_tier_count { get; set; }
        [Column("arch_tier_capacity")]
        public Int64? arch_tier_capacity { get; set; }
        [Column("arch_tier_free_space")]
        public Int64? arch_tier_free_space { get; set; }
        [Column("arch_tier_used_space")]
        public Int64? arch_tier_used_space { get; set; }
        [Column("port")]
        public Int32? port { get; set; }
        [Column("connections_count")]
        public Int32? connections_count { get; set; }
        /// <summary>
        /// capacity and free_space have no matching used column in this class.
        /// </summary>
        [Column("capacity")]
        public Int64? capacity { get; set; }
        [Column("free_space")]
        public Int64? free_space { get; set; }
        [Column("cache_path")]
        public String? cache_path { get; set; }
        [Column("enable_performance_mode")]
        public String? enable_performance_mode { get; set; }
        /// <summary>
        /// cloud_expiration is the third datetime-typed column and is declared the same way as the
        /// two expiry dates.
        /// </summary>
        [Column("cloud_expiration", TypeName = "datetime")]
        public DateTime? cloud_expiration { get; set; }
        [Column("repository_physical_id")]
        public Int64? repository_physical_id { get; set; }
        [Column("repository_physical_name")]
        public String? repository_physical_name { get; set; }
        [Column("ip_address")]
        public String? ip_address { get; set; }
        [Column("gw_pool_name")]
        public String? gw_pool_name { get; set; }
        [Column("gw_count")]
        public Int32? gw_count { get; set; }
        [Column("vm_count")]
        public Int32? vm_count { get; set; }
        /// <summary>
        /// To add a column, add a property with a matching Column name, and give it a CLR type that
        /// accepts every value the query can return, null included.
        /// </summary>
        [Column("job_type")]
        public String? job_type { get; set; }
    }
}
