/*
 * Describes one row of a VM failover-plan report: the plan and its job, the backup server, a VM
 * with its size and delay, and plan-level counts and totals alongside key, group and value. The
 * class has no behaviour. Column attributes bind it by name, and ReportEntity registers it with
 * "dsData" and "OutputTableName".
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.ReportEntities.ReportEntityRegistration;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupOverview
{
    [ReportEntity("eb2bbcad-0541-455c-91cd-3652bfaa0cd2", "dsData", "OutputTableName")]
    public class VMsFailoverPlan
    {
        [Column("section_id")]
        public short? section_id { get; set; }

        [Column("row_id")]
        public Guid? row_id { get; set; }

        [Column("job_uid")]
        public Guid? job_uid { get; set; }

        [Column("failover_plan")]
        public string failover_plan { get; set; }

        [Column("bp_server_id")]
        public Int64? bp_server_id { get; set; }

        [Column("bs_name")]
        public string bs_name { get; set; }

        [Column("job_platform")]
        public string job_platform { get; set; }

        [Column("vm_name")]
        public string vm_name { get; set; }

        [Column("vm_uid")]
        public Guid? vm_uid { get; set; }

        /// <summary>
        /// vm_size and total_size are Int64, so values beyond the int range fit, while fp_number
        /// and vm_number are plain int counts.
        /// </summary>
        [Column("vm_size")]
        public Int64? vm_size { get; set; }

        /// <summary>
        /// The Column string, not the property name, is what names the result column here.
        /// </summary>
        [Column("delay_secondes")]
        public int? delay_secondes { get; set; }

        [Column("modified_by")]
        public string modified_by { get; set; }

        [Column("plan_status")]
        public string plan_status { get; set; }

        [Column("fp_number")]
        public int? fp_number { get; set; }

        [Column("vm_number")]
        public int? vm_number { get; set; }

        [Column("total_size")]
        public Int64? total_size { get; set; }

        [Column("key")]
        public string key { get; set; }

        [Column("group")]
        public string group { get; set; }

        [Column("value")]
        public int? value { get; set; }
    }
}
