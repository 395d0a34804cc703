/*
 * Maps reporter.rs_ReportTagList rows holding a required tag of up to 2048 characters, with the
 * rs_ReportTag links that attach it to report definitions.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Cyleno.Reporter.Entities.Reporter.Reports
{
    [Table("rs_ReportTagList", Schema = "reporter")]
    public class RsReportTagList
    {
        /// <summary>
        /// Starts the link set empty, so it is not null on a new instance.
        /// </summary>
        public RsReportTagList()
        {
            RsReportTags = new HashSet<RsReportTag>();
        }

        [Column("ID")]
        public int Id { get; set; }
        [Required]
        [Column("Tag")]
        [StringLength(2048)]
        public string Tag { get; set; }

        public virtual ICollection<RsReportTag> RsReportTags { get; set; }
    }
}
