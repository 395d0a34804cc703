/*
 * Maps reporter.rs_ReportHistory rows recording a date and a required user name for a report, with
 * an optional report template id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Reports
{
    [Table("rs_ReportHistory", Schema = "reporter")]
    public class RsReportHistory
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("ID")]
        public int Id { get; set; }
        [Column("rs_Report")]
        public int? RsReportId { get; set; }
        [Column("Date", TypeName = "datetime")]
        public DateTime Date { get; set; }
        [Required]
        [Column("UserBy")]
        [StringLength(200)]
        public string UserBy { get; set; }
        [Column("ReportTemplate")]
        public int? ReportTemplate { get; set; }

        /// <summary>
        /// Unlike most navigations in these entities, these two are not virtual, so a lazy-loading
        /// proxy cannot override them.
        /// </summary>
        public RsReport Report { get; set; }
        public RsReportDefinition Definition { get; set; }
    }
}
