/*
 * Holds one row of a result set as nullable properties bound by name to columns. The columns cover
 * a per-VM backup entry (copy number, backup type, last backup date) and a key, group, value and
 * color entry. Every property is nullable, so any column may be absent from a row.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupAssessment
{
    [ReportEntity("0b598cde-f333-4360-824b-02d45e46af63", "dsData", "OutputTableName")]
    public class BackupComplianceOverview
    {
        /// <summary>
        /// section_id is short? here, unlike the int? used by four of the other row types.
        /// </summary>
        [Column("section_id")]
        public short? section_id { get; set; }
        [Column("row_id")]
        public Guid? row_id { get; set; }
        [Column("root_id")]
        public int? root_id { get; set; }
        [Column("root_name")]
        public string root_name { get; set; }
        [Column("vm_id")]
        public int? vm_id { get; set; }
        [Column("vm_name")]
        public string vm_name { get; set; }
        [Column("vm_href")]
        public string vm_href { get; set; }
        [Column("copy_num")]
        public int? copy_num { get; set; }
        [Column("bak_type")]
        public string bak_type { get; set; }
        [Column("last_backup_date", TypeName = "datetime")]
        public DateTime? last_backup_date { get; set; }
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
