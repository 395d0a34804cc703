/*
 * Holds one row of report data as a flat set of public auto-properties, each tied by a Column
 * attribute to a column whose name matches the property name exactly. There are no methods, so
 * whatever loads or saves the row reads and writes these properties directly, and no value is
 * derived or checked here. Every value-typed property is nullable, so a row can leave any field
 * unset without losing it to a default. Renaming a property does not change its column as long as
 * the Column string stays the same, and editing a Column string moves the property to a different
 * column.
 */
namespace Cyleno.Reporter.ReportEntities.CustomReports
{
    using System;
    using Cyleno.Reporter.Common;
    using System.ComponentModel.DataAnnotations.Schema;
    using Cyleno.Reporter.Data.ReportViewFormula;

    /// <summary>
    /// The attribute arguments are fixed literals, an identifier string followed by two names, and
    /// they are kept exactly as written because they are plain strings. The class carries no
    /// constructor or logic, so a new instance starts with every property null.
    /// </summary>
    [ReportEntity("5387d1e6-b1c9-405f-88bf-4e20c70cc9f7", "dsData", "OutputTableName")]
    public class BackupCustomInfrastructure
    {
        /// <summary>
        /// Int32? is the only 32-bit integer here; every other whole-number column uses Int64?, so
        /// values read into this one must stay within Int32 range.
        /// </summary>
        [Column("section_id")]
        public Int32? section_id { get; set; }
        /// <summary>
        /// A Guid? rather than Guid lets a missing value stay null instead of becoming Guid.Empty,
        /// so an unset key is not confused with an all-zero one.
        /// </summary>
        [Column("row_id")]
        public Guid? row_id { get; set; }
        [Column("id")]
        public string id { get; set; }
        [Column("job_name")]
        public string job_name { get; set; }
        [Column("is_applicationaware_processing_enabled")]
        public Boolean? is_applicationaware_processing_enabled { get; set; }
        [Column("backup_mode")]
        public string backup_mode { get; set; }
        [Column("created_by")]
        public string created_by { get; set; }
        /// <summary>
        /// TypeName = "datetime" names the store type for the column; every DateTime? property in
        /// this class carries the same setting, and a new date column should follow it to stay
        /// consistent.
        /// </summary>
        [Column("creation_date", TypeName = "datetime")]
        public DateTime? creation_date { get; set; }
        [Column("is_guest_indexation_enabled")]
        public Boolean? is_guest_indexation_enabled { get; set; }
        [Column("protection_type")]
        public string protection_type { get; set; }
        [Column("source_type")]
        public string source_type { get; set; }
        [Column("next_run_time", TypeName = "datetime")]
        public DateTime? next_run_time { get; set; }
        [Column("modified_by")]
        public string modified_by { get; set; }
        [Column("platform")]
        public string platform { get; set; }
        [Column("schedule_configured")]
        public Boolean? schedule_configured { get; set; }
        [Column("last_run_status")]
        public string last_run_status { get; set; }
        [Column("last_run_start_time", TypeName = "datetime")]
        public DateTime? last_run_start_time { get; set; }
        /// <summary>
        /// Whole-number measures use Int64? so large values fit: 3,000,000,000 is above the Int32
        /// limit of 2,147,483,647 but well inside Int64.
        /// </summary>
        [Column("last_run_duration")]
        public Int64? last_run_duration { get; set; }
        [Column("last_run_protected_workload_count")]
        public Int64? last_run_protected_workload_count { get; set; }
        [Column("last_run_transferred_data")]
        public Int64? last_run_transferred_data { get; set; }
        [Column("failure_message")]
        public string failure_message { get; set; }
        [Column("job_details")]
        public string job_details { get; set; }
        [Column("objects_to_process")]
        public string objects_to_process { get; set; }
        /// <summary>
        /// The four load values are stored as Double? exactly as supplied; nothing here bounds them
        /// to a range or relates them to each other.
        /// </summary>
        [Column("source_load")]
        public Double? source_load { get; set; }
        [Column("target_load")]
        public Double? target_load { get; set; }
        [Column("proxy_load")]
        public Double? proxy_load { get; set; }
        [Column("network_load")]
        public Double? network_load { get; set; }
        [Column("fqdn")]
        public string fqdn { get; set; }
        [Column("name")]
        public string name { get; set; }
        [Column("guest_os_type")]
        public string guest_os_type { get; set; }
        [Column("host")]
        public string host { get; set; }
        [Column("last_protection_date", TypeName = "datetime")]
        public DateTime? last_protection_date { get; set; }
        /// <summary>
        /// A null count means the value is unknown, which stays distinct from a recorded 0 because
        /// the property is nullable.
        /// </summary>
        [Column("number_of_restore_points")]
        public Int64? number_of_restore_points { get; set; }
        [Column("is_verified")]
        public Boolean? is_verified { get; set; }
        /// <summary>
        /// This column and is_protected_by_multiple_jobspolicies further down are separate
        /// properties with separate column names, so setting one never changes the other.
        /// </summary>
        [Column("is_protected_by_multiple_jobs")]
        public Boolean? is_protected_by_multiple_jobs { get; set; }
        [Column("last_job_run_protection_status")]
        public string last_job_run_protection_status { get; set; }
        [Column("has_archive_copy")]
        public Boolean? has_archive_copy { get; set; }
        [Column("has_replica")]
        public Boolean? has_replica { get; set; }
        [Column("is_included_in_failover_plan")]
        public Boolean? is_included_in_failover_plan { get; set; }
        [Column("primary_backup_repository")]
        public string primary_backup_repository { get; set; }
        [Column("secondary_backup_target")]
        public string secondary_backup_target { get; set; }
        [Column("cluster")]
        public string cluster { get; set; }
        [Column("business_view_category")]
        public string business_view_category { get; set; }
        [Column("business_view_group")]
        public string business_view_group { get; set; }
        [Column("datastore_name")]
        public string datastore_name { get; set; }
        [Column("ip_address")]
        public string ip_address { get; set; }
        [Column("backup_server_name")]
        public string backup_server_name { get; set; }
        [Column("backup_server_version")]
        public string backup_server_version { get; set; }
        [Column("protected_vm_count")]
        public Int64? protected_vm_count { get; set; }
        [Column("proxy_server_count")]
        public Int64? proxy_server_count { get; set; }
        [Column("license_edition")]
        public string license_edition { get; set; }
        [Column("license_expiration_date", TypeName = "datetime")]
        public DateTime? license_expiration_date { get; set; }
        [Column("license_type")]
        public string license_type { get; set; }
        /// <summary>
        /// No calculation links this rate to last_run_duration or last_run_transferred_data; each
        /// is read and written on its own.
        /// </summary>
        [Column("last_run_processing_rate")]
        public Int64? last_run_processing_rate { get; set; }
        [Column("backup_server")]
        public string backup_server { get; set; }
        [Column("target")]
        public string target { get; set; }
        [Column("description")]
        public string description { get; set; }
        [Column("cdp_rpo")]
        public Int64? cdp_rpo { get; set; }
        /// <summary>
        /// The CDP figures below are independent columns; the Int64? and Double? types only fix
        /// what kind of number each can hold.
        /// </summary>
        [Column("cdp_sla")]
        public Double? cdp_sla { get; set; }
        [Column("cdp_shortterm_retention_period")]
        public Int64? cdp_shortterm_retention_period { get; set; }
        [Column("cdp_longterm_retention_period")]
        public Int64? cdp_longterm_retention_period { get; set; }
        [Column("cdp_bottleneck_source_network")]
        public Double? cdp_bottleneck_source_network { get; set; }
        [Column("cdp_bottleneck_target_network")]
        public Double? cdp_bottleneck_target_network { get; set; }
        [Column("cdp_bottleneck_source_cdp_proxy")]
        public Double? cdp_bottleneck_source_cdp_proxy { get; set; }
        [Column("is_job_schedule_enabled")]
        public Boolean? is_job_schedule_enabled { get; set; }
        [Column("processed_workloads_success")]
        public Int64? processed_workloads_success { get; set; }
        [Column("processed_workloads_warning")]
        public Int64? processed_workloads_warning { get; set; }
        [Column("processed_workloads_failure")]
        public Int64? processed_workloads_failure { get; set; }
        /// <summary>
        /// The total is stored, not summed from the three counts above, so nothing enforces
        /// agreement: success 3, warning 1 and failure 0 could sit beside a total other than 4.
        /// </summary>
        [Column("processed_workloads")]
        public Int64? processed_workloads { get; set; }
        [Column("processed_workloads_total_disk_capacity")]
        public Int64? processed_workloads_total_disk_capacity { get; set; }
        /// <summary>
        /// Capacity and used space are stored separately with no check that used space stays at or
        /// below capacity.
        /// </summary>
        [Column("processed_workloads_total_used_disk_space")]
        public Int64? processed_workloads_total_used_disk_space { get; set; }
        [Column("repository")]
        public string repository { get; set; }
        [Column("parent_jobs")]
        public string parent_jobs { get; set; }
        [Column("is_aap_backed_up")]
        public Boolean? is_aap_backed_up { get; set; }
        [Column("has_restore_point")]
        public Boolean? has_restore_point { get; set; }
        [Column("vm_size")]
        public Int64? vm_size { get; set; }
        [Column("last_run_transport_mode")]
        public string last_run_transport_mode { get; set; }
        [Column("location")]
        public string location { get; set; }
        [Column("last_run_end_time", TypeName = "datetime")]
        public DateTime? last_run_end_time { get; set; }
        [Column("is_protected")]
        public Boolean? is_protected { get; set; }
        [Column("total_size_of_full_backups")]
        public Int64? total_size_of_full_backups { get; set; }
        [Column("total_size_of_backup_increments")]
        public Int64? total_size_of_backup_increments { get; set; }
        [Column("number_of_increments")]
        public Int64? number_of_increments { get; set; }
        [Column("number_of_full_backups")]
        public Int64? number_of_full_backups { get; set; }
        [Column("total_size_of_backups")]
        public Int64? total_size_of_backups { get; set; }
        [Column("protection_domain")]
        public string protection_domain { get; set; }
        [Column("is_protected_by_cdp")]
        public Boolean? is_protected_by_cdp { get; set; }
        [Column("number_of_replicas")]
        public Int64? number_of_replicas { get; set; }
        /// <summary>
        /// The expired flag is its own column and is not computed from license_expiration_date, so
        /// the two can disagree if the source data does.
        /// </summary>
        [Column("is_license_expired")]
        public Boolean? is_license_expired { get; set; }
        [Column("license_support_expiration_date", TypeName = "datetime")]
        public DateTime? license_support_expiration_date { get; set; }
        [Column("protected_computer_count")]
        public Int64? protected_computer_count { get; set; }
        [Column("cdp_protected_workloads_count")]
        public Int64? cdp_protected_workloads_count { get; set; }
        [Column("cdp_unprotected_workloads_count")]
        public Int64? cdp_unprotected_workloads_count { get; set; }
        [Column("computer_name")]
        public string computer_name { get; set; }
        [Column("os_type")]
        public string os_type { get; set; }
        [Column("last_backup_date", TypeName = "datetime")]
        public DateTime? last_backup_date { get; set; }
        /// <summary>
        /// Boolean? has three states: true, false and null, where null marks a value that was not
        /// supplied rather than false.
        /// </summary>
        [Column("is_protected_by_multiple_jobspolicies")]
        public Boolean? is_protected_by_multiple_jobspolicies { get; set; }
        [Column("last_job_run_status")]
        public string last_job_run_status { get; set; }
        [Column("has_secondary_copy")]
        public Boolean? has_secondary_copy { get; set; }
        [Column("primary_backup_target")]
        public string primary_backup_target { get; set; }
        [Column("is_clustered")]
        public Boolean? is_clustered { get; set; }
        /// <summary>
        /// cluster_name and the earlier cluster are distinct columns, as are host and hostname, and
        /// each pair is filled independently.
        /// </summary>
        [Column("cluster_name")]
        public string cluster_name { get; set; }
        /// <summary>
        /// Sizes use Int64? and are kept as given; total_backup_size is not derived from
        /// total_size_of_backups or the full and increment sizes.
        /// </summary>
        [Column("total_backup_size")]
        public Int64? total_backup_size { get; set; }
        [Column("backup_jobs")]
        public string backup_jobs { get; set; }
        [Column("backup_policies")]
        public string backup_policies { get; set; }
        [Column("backup_agent_version")]
        public string backup_agent_version { get; set; }
        [Column("proxy_chassis_type")]
        public string proxy_chassis_type { get; set; }
        [Column("proxy_name")]
        public string proxy_name { get; set; }
        [Column("proxy_is_throttling_enabled")]
        public Boolean? proxy_is_throttling_enabled { get; set; }
        [Column("proxy_transport_mode")]
        public string proxy_transport_mode { get; set; }
        [Column("proxy_type")]
        public string proxy_type { get; set; }
        [Column("cdp_proxy_cache_size")]
        public Int64? cdp_proxy_cache_size { get; set; }
        /// <summary>
        /// The concurrency limit is stored only; nothing in this class applies it.
        /// </summary>
        [Column("max_concurrent_tasks")]
        public Int64? max_concurrent_tasks { get; set; }
        [Column("connected_datastores")]
        public string connected_datastores { get; set; }
        [Column("host_type")]
        public string host_type { get; set; }
        [Column("repository_hostname")]
        public string repository_hostname { get; set; }
        [Column("repository_path")]
        public string repository_path { get; set; }
        [Column("repository_used_space")]
        public Int64? repository_used_space { get; set; }
        /// <summary>
        /// Capacity, used space, free space and free-space percent are four separate columns: with
        /// capacity 1000 and free space 250 the percent column could still hold something other
        /// than 25, because no arithmetic runs here.
        /// </summary>
        [Column("repository_capacity")]
        public Int64? repository_capacity { get; set; }
        [Column("repository_free_space")]
        public Int64? repository_free_space { get; set; }
        /// <summary>
        /// Held as Double? so fractional percentages survive without rounding.
        /// </summary>
        [Column("repository_free_space_percent")]
        public Double? repository_free_space_percent { get; set; }
        [Column("repository_sobr_name")]
        public string repository_sobr_name { get; set; }
        [Column("repository_type")]
        public string repository_type { get; set; }
        [Column("repository_description")]
        public string repository_description { get; set; }
        [Column("repository_name")]
        public string repository_name { get; set; }
        [Column("repository_full_backup_size")]
        public Int64? repository_full_backup_size { get; set; }
        [Column("repository_increment_size")]
        public Int64? repository_increment_size { get; set; }
        [Column("repository_location")]
        public string repository_location { get; set; }
        [Column("repository_max_concurrent_jobs")]
        public Int64? repository_max_concurrent_jobs { get; set; }
        /// <summary>
        /// Repository counts are Int64? like the other counts, so null marks an unknown count
        /// rather than zero.
        /// </summary>
        [Column("repository_vm_computer_count")]
        public Int64? repository_vm_computer_count { get; set; }
        [Column("repository_backup_job_count")]
        public Int64? repository_backup_job_count { get; set; }
        /// <summary>
        /// String properties are reference types and may be null even without a question mark, so
        /// readers of any text field must allow for null.
        /// </summary>
        [Column("hostname")]
        public string hostname { get; set; }
        [Column("disk_capacity")]
        public Int64? disk_capacity { get; set; }
        [Column("used_disk_space")]
        public Int64? used_disk_space { get; set; }
        [Column("incremental_restore_point_count")]
        public Int64? incremental_restore_point_count { get; set; }
        [Column("full_restore_point_count")]
        public Int64? full_restore_point_count { get; set; }
        /// <summary>
        /// The total restore point count is not computed from the incremental and full counts
        /// above; each of the three holds whatever value was loaded.
        /// </summary>
        [Column("restore_point_count")]
        public Int64? restore_point_count { get; set; }
        /// <summary>
        /// The last property in the class; a column added later needs both a property and a
        /// matching Column attribute to be mapped.
        /// </summary>
        [Column("workload_name")]
        public string workload_name { get; set; }
    }
}
