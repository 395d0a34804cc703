using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace Cyleno.Reporter.Entities.Reporter.Server
{
    /// <summary>
    /// The table contains the license report. The entry is created at the first opening of the desktop and the page “Reporting” - “License usage”. Represents the “reporter.LicenseReport” table in the database.
    /// </summary>
    [Table("LicenseReport", Schema = "reporter")]
    public class LicenseReport
    {
        /// <summary>
        /// Unique key of the report.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column("ID")]
        public int Id { get; set; }

        /// <summary>
        /// Date of the report.
        /// </summary>
        [Column("CreationDate", TypeName = "datetime")]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Saved PDF report.
        /// </summary>
        [Column("ReportPDF")]
        public byte[] ReportPdf { get; set; }

        /// <summary>
        /// Saved Excel report.
        /// </summary>
        [Column("ReportEXCEL")]
        public byte[] ReportExcel { get; set; }

        /// <summary>
        /// Saved CSV report.
        /// </summary>
        [Column("ReportCSV")]
        public byte[] ReportCsv { get; set; }
    }
}
