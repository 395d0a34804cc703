/*
 * Maps reporter.rs_ReportParameterValue rows that store one report's value for one extension item
 * parameter, with an optional additional value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Reporter.Extensions;

namespace Cyleno.Reporter.Entities.Reporter.Reports
{
    [Table("rs_ReportParameterValue", Schema = "reporter")]
    public class RsReportParameterValue
    {
        [Column("ID")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }
        [Column("rs_Report")]
        public int RsReportId { get; set; }
        [Column("ExtensionItemParameter")]
        public int ExtensionItemParameterId { get; set; }
        /// <summary>
        /// Required but without a length attribute, so no maximum length is set here.
        /// AdditionalValue below is likewise unbounded and may be null.
        /// </summary>
        [Required]
        [Column("Value")]
        public string Value { get; set; }
        [Column("AdditionalValue")]
        public string AdditionalValue { get; set; }

        public virtual ExtensionItemParameter ExtensionItemParameter { get; set; }
        public virtual RsReport RsReport { get; set; }
    }
}
