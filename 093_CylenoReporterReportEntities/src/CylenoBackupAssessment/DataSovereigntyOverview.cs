/*
 * Holds one row of a result set as nullable properties bound by name to columns. They combine an
 * object's type, identity and data source with one text column per location kind (VM, production,
 * backup, backup copy, replica, tape). A row also carries a backup server id and name, a category,
 * and a key, group, value and color entry.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupAssessment
{
    [ReportEntity("389dc9c7-5879-4a73-ae86-188ff2f482ec", "dsData", "OutputTableName")]
    public class DataSovereigntyOverview
    {
        [Column("section_id")]
        public int? section_id { get; set; }
        [Column("row_id")]
        public Guid? row_id { get; set; }
        [Column("obj_type")]
        public string obj_type { get; set; }
        [Column("vm_uid")]
        public Guid? vm_uid { get; set; }
        [Column("vm_name")]
        public string vm_name { get; set; }
        /// <summary>
        /// Each location column is a plain string with no format enforced here, so a null, empty or
        /// filled location is told apart only by its content.
        /// </summary>
        [Column("data_source")]
        public string data_source { get; set; }
        [Column("vm_location")]
        public string vm_location { get; set; }
        [Column("prod_location")]
        public string prod_location { get; set; }
        [Column("bak_location")]
        public string bak_location { get; set; }
        [Column("bak_copy_location")]
        public string bak_copy_location { get; set; }
        [Column("repl_location")]
        public string repl_location { get; set; }
        [Column("tape_location")]
        public string tape_location { get; set; }
        [Column("bs_id")]
        public long? bs_id { get; set; }
        [Column("bs_name")]
        public string bs_name { get; set; }
        [Column("category")]
        public string category { get; set; }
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
