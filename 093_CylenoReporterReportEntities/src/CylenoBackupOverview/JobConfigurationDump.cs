/*
 * Describes one row of a job-configuration listing: a job on a backup server, its protection_type
 * and wizard_page, and a single property with its setting, all as text apart from the ids. Column
 * attributes bind it by name, and ReportEntity registers it with "dsData" and "OutputTableName".
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.ReportEntities.ReportEntityRegistration;

namespace Cyleno.Reporter.ReportEntities.CylenoBackupOverview
{
    [ReportEntity("476089d3-91aa-45ad-a62c-136261f6f96a", "dsData", "OutputTableName")]
    public class JobConfigurationDump
    {
        [Column("section_id")]
        public short? section_id { get; set; }

        [Column("row_id")]
        public Guid? row_id { get; set; }

        [Column("job_name")]
        public string job_name { get; set; }

        [Column("backup_server_id")]
        public Int64? backup_server_id { get; set; }

        [Column("backup_server")]
        public string backup_server { get; set; }

        [Column("protection_type")]
        public string protection_type { get; set; }

        [Column("wizard_page")]
        public string wizard_page { get; set; }

        [Column("property")]
        public string property { get; set; }

        [Column("setting")]
        public string setting { get; set; }
    }
}
