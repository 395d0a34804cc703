/*
 * Row shape for a backup permissions report, with each property bound by Column to its same-named
 * column; the fields pair an account and account_type with a role, restore_scope, location and
 * allowed_restore_type under an enterprise_manager.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.ReportsContext.ReportEntities;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupOverview
{
    [ReportEntity("aa2f1468-bef7-4ac4-bda5-a957e62003c5", "dsData", "OutputTableName")]
    public class BackupPermissions
    {
        /// <summary>
        /// Int16 holds only -32768 to 32767, narrower than the int used for section_id in
        /// BackupAlarmsOverview.
        /// </summary>
        [Column("section_id")]
        public Int16? section_id { get; set; }
        [Column("row_id")]
        public Guid? row_id { get; set; }
        [Column("enterprise_manager_id")]
        public long? enterprise_manager_id { get; set; }
        [Column("enterprise_manager")]
        public string enterprise_manager { get; set; }
        [Column("restore_scope")]
        public string restore_scope { get; set; }
        [Column("location")]
        public string location { get; set; }
        [Column("account")]
        public string account { get; set; }
        [Column("account_type")]
        public string account_type { get; set; }
        [Column("role")]
        public string role { get; set; }
        [Column("allowed_restore_type")]
        public string allowed_restore_type { get; set; }
    }
}
