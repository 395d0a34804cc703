/*
 * Holds one row of a result set as nullable properties bound by name to columns. It mixes per-VM
 * location columns (VM, backup, backup copy, replica, tape) with repository and job names, and a
 * group of noloc_ columns with a count. It also carries chart category, value and order columns
 * and a key, group, value and color entry. Unlike DataSovereigntyOverview, the VM is keyed here by
 * a long? vm_id rather than a Guid?.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupAssessment
{
    [ReportEntity("2b47792a-0775-4e9b-9cfa-98690d6437ce", "dsData", "OutputTableName")]
    public class DataSovereigntyViolations
    {
        [Column("section_id")]
        public short? section_id { get; set; }
        [Column("row_id")]
        public Guid? row_id { get; set; }
        [Column("bp_server_id")]
        public long? bp_server_id { get; set; }
        [Column("bs_name")]
        public string bs_name { get; set; }
        [Column("vm_id")]
        public long? vm_id { get; set; }
        [Column("vm_name")]
        public string vm_name { get; set; }
        [Column("vm_location")]
        public string vm_location { get; set; }
        [Column("backup_location")]
        public string backup_location { get; set; }
        [Column("backup_copy_location")]
        public string backup_copy_location { get; set; }
        [Column("replica_location")]
        public string replica_location { get; set; }
        [Column("tape_location")]
        public string tape_location { get; set; }
        [Column("backup_repository")]
        public string backup_repository { get; set; }
        [Column("job_name")]
        public string job_name { get; set; }
        /// <summary>
        /// The four noloc_ columns form their own group: an object type, name and parent as
        /// strings, plus an int? count.
        /// </summary>
        [Column("noloc_object_type")]
        public string noloc_object_type { get; set; }
        [Column("noloc_object_name")]
        public string noloc_object_name { get; set; }
        [Column("noloc_parent")]
        public string noloc_parent { get; set; }
        [Column("noloc_count")]
        public int? noloc_count { get; set; }
        /// <summary>
        /// chart_value is int? and chart_order is short? here, while BackupAssessment declares
        /// chart_order as int?.
        /// </summary>
        [Column("chart_category")]
        public string chart_category { get; set; }
        [Column("chart_value")]
        public int? chart_value { get; set; }
        [Column("chart_order")]
        public short? chart_order { get; set; }
        [Column("key")]
        public string key { get; set; }
        [Column("group")]
        public string group { get; set; }
        [Column("value")]
        public int? value { get; set; }
        [Column("color")]
        public string color { get; set; }
    }
}
