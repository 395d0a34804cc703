/*
 * Describes one row of a result set as a flat set of nullable properties. Each property is bound
 * to a column by name through its Column attribute, so a reader such as EF Core can fill it by
 * name rather than by position. The type spans several unrelated groups of columns: servers and
 * jobs, virtual machines, proxies, repositories, configuration checks and chart entries. A given
 * row may leave any group null. No method or shared state is involved; the class only holds data.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupAssessment
{
    /// <summary>
    /// The attribute tags the class with a GUID string and the names dsData and OutputTableName.
    /// Every row type in these files passes the same two names, so the GUID is the only argument
    /// that differs between them.
    /// </summary>
    [ReportEntity("f6686d5e-c0de-49b9-a9fb-afafab625cee", "dsData", "OutputTableName")]
    public class BackupAssessment
    {
        /// <summary>
        /// section_id and row_id open every row type in these files. Here section_id is int?, while
        /// two other types declare it short?, so each property's type must fit what the source
        /// returns for its column.
        /// </summary>
        [Column("section_id")]
        public int? section_id { get; set; }
        [Column("row_id")]
        public Guid? row_id { get; set; }
        [Column("section_name")]
        public string section_name { get; set; }
        [Column("recommendation")]
        public string recommendation { get; set; }
        [Column("bp_server_id")]
        public long? bp_server_id { get; set; }
        [Column("bp_server_name")]
        public string bp_server_name { get; set; }
        [Column("job_uid")]
        public Guid? job_uid { get; set; }
        [Column("job_name")]
        public string job_name { get; set; }
        /// <summary>
        /// TypeName pins this column's store type to datetime instead of the provider's default
        /// mapping for DateTime.
        /// </summary>
        [Column("date", TypeName = "datetime")]
        public DateTime? date { get; set; }
        [Column("vm_uid")]
        public Guid? vm_uid { get; set; }
        [Column("vm_name")]
        public string vm_name { get; set; }
        [Column("backup_status_id")]
        public int? backup_status_id { get; set; }
        [Column("backup_status")]
        public string backup_status { get; set; }
        [Column("tools_status")]
        public string tools_status { get; set; }
        [Column("vc_server_name")]
        public string vc_server_name { get; set; }
        [Column("proxy_source_uid")]
        public Guid? proxy_source_uid { get; set; }
        [Column("proxy_source")]
        public string proxy_source { get; set; }
        [Column("proxy_target_uid")]
        public Guid? proxy_target_uid { get; set; }
        [Column("proxy_target")]
        public string proxy_target { get; set; }
        /// <summary>
        /// Ids, rates and sizes such as bp_server_id, processing_rate and capacity use long?, so
        /// values beyond int's limit of 2,147,483,647 still fit.
        /// </summary>
        [Column("processing_rate")]
        public long? processing_rate { get; set; }
        [Column("duration")]
        public int? duration { get; set; }
        [Column("bottleneck")]
        public string bottleneck { get; set; }
        [Column("recommended_locations")]
        public string recommended_locations { get; set; }
        [Column("proxy_server_uid")]
        public Guid? proxy_server_uid { get; set; }
        [Column("proxy_server")]
        public string proxy_server { get; set; }
        [Column("status")]
        public string status { get; set; }
        [Column("conc_tasks")]
        public int? conc_tasks { get; set; }
        /// <summary>
        /// backup_window_utilization and cpu_usage are decimal?, so fractional values are held
        /// exactly in base ten rather than as binary floating point.
        /// </summary>
        [Column("backup_window_utilization")]
        public decimal? backup_window_utilization { get; set; }
        [Column("cpu_usage")]
        public decimal? cpu_usage { get; set; }
        [Column("sec_to_the_window_end")]
        public int? sec_to_the_window_end { get; set; }
        [Column("backup_mode")]
        public string backup_mode { get; set; }
        [Column("repository_id")]
        public long? repository_id { get; set; }
        [Column("repository_name")]
        public string repository_name { get; set; }
        [Column("type")]
        public string type { get; set; }
        [Column("capacity")]
        public long? capacity { get; set; }
        [Column("capacity_text")]
        public string capacity_text { get; set; }
        [Column("used_space")]
        public long? used_space { get; set; }
        [Column("free_space")]
        public long? free_space { get; set; }
        [Column("workloads")]
        public int? workloads { get; set; }
        [Column("parent_repo_uid")]
        public Guid? parent_repo_uid { get; set; }
        [Column("parent_repo_name")]
        public string parent_repo_name { get; set; }
        [Column("cpu_cores")]
        public int? cpu_cores { get; set; }
        [Column("configuration_check")]
        public string configuration_check { get; set; }
        /// <summary>
        /// The criteria ids use short?, a 16-bit type whose range is -32768 to 32767.
        /// </summary>
        [Column("criteria_group_id")]
        public short? criteria_group_id { get; set; }
        [Column("criteria_group")]
        public string criteria_group { get; set; }
        [Column("criteria_id")]
        public short? criteria_id { get; set; }
        [Column("criteria")]
        public string criteria { get; set; }
        [Column("verification_result")]
        public string verification_result { get; set; }
        /// <summary>
        /// key, group, value and color recur together in four of the row types. The Column
        /// attribute keeps them as the exact column names even though group is a SQL keyword. Here
        /// value is decimal?, while the other three types declare it int?.
        /// </summary>
        [Column("key")]
        public string key { get; set; }
        [Column("group")]
        public string group { get; set; }
        [Column("value")]
        public decimal? value { get; set; }
        [Column("color")]
        public string color { get; set; }
        [Column("chart_order")]
        public int? chart_order { get; set; }
    }
}
