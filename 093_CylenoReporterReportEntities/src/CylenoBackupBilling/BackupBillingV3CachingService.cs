/*
 * Holds one row of a result set as nullable properties bound by name to columns. They cover backup
 * server, repository, workload type, job and workload identities, and a dated restore point with
 * its size and total space used. Aggregate columns follow: backed-up workloads, backups size,
 * multiplier, total cost, job count and repository count. The class holds data only; nothing is
 * computed here.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupBilling
{
    [ReportEntity("db91537f-90c7-4e2e-9496-c4dc20a4c21a", "dsData", "OutputTableName")]
    public class BackupBillingV3CachingService
    {
        [Column("section_id")]
        public int? section_id { get; set; }
        [Column("row_id")]
        public Guid? row_id { get; set; }
        /// <summary>
        /// Unlike the assessment types, this one uses int? for server and repository ids, so an id
        /// above 2,147,483,647 would not fit.
        /// </summary>
        [Column("backup_server_id")]
        public int? backup_server_id { get; set; }
        [Column("backup_server_name")]
        public string backup_server_name { get; set; }
        [Column("repository_id")]
        public int? repository_id { get; set; }
        [Column("repository_name")]
        public string repository_name { get; set; }
        [Column("workload_type_id")]
        public short? workload_type_id { get; set; }
        [Column("workload_type")]
        public string workload_type { get; set; }
        [Column("job_id")]
        public int? job_id { get; set; }
        [Column("job_name")]
        public string job_name { get; set; }
        [Column("vms_in_chain")]
        public int? vms_in_chain { get; set; }
        [Column("workload_id")]
        public int? workload_id { get; set; }
        [Column("workload_name")]
        public string workload_name { get; set; }
        [Column("date", TypeName = "datetime")]
        public DateTime? date { get; set; }
        [Column("restore_point_size")]
        public long? restore_point_size { get; set; }
        [Column("total_space_used")]
        public long? total_space_used { get; set; }
        /// <summary>
        /// use_for_pricing is bool?, so it can be true, false, or null when the column has no
        /// value.
        /// </summary>
        [Column("use_for_pricing")]
        public bool? use_for_pricing { get; set; }
        [Column("backed_up_workloads")]
        public int? backed_up_workloads { get; set; }
        [Column("backups_size")]
        public long? backups_size { get; set; }
        /// <summary>
        /// multiplier and total_cost are decimal?, keeping fractional amounts exact in base ten
        /// rather than binary.
        /// </summary>
        [Column("multiplier")]
        public decimal? multiplier { get; set; }
        [Column("total_cost")]
        public decimal? total_cost { get; set; }
        [Column("jobs_number")]
        public int? jobs_number { get; set; }
        [Column("used_reporitories")]
        public int? used_reporitories { get; set; }
    }
}
