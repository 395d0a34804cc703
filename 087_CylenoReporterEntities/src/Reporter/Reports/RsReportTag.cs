/*
 * Maps reporter.rs_ReportTag rows linking a report definition to a tag list entry. Neither id
 * carries a key attribute, and the class has no Id property.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Reports
{
    [Table("rs_ReportTag", Schema = "reporter")]
    public class RsReportTag
    {
        [Column("ReportTagList")]
        public int ReportTagListId { get; set; }
        [Column("rs_ReportDefinition")]
        public int RsReportDefinitionId { get; set; }

        public virtual RsReportTagList ReportTagList { get; set; }
        public virtual RsReportDefinition RsReportDefinition { get; set; }
    }
}
