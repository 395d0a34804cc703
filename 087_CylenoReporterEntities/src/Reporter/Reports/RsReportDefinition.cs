/*
 * Maps reporter.rs_ReportDefinition rows: a named report template with a type, infrastructure,
 * visibility and an optional deletion time. Definitions nest through rs_ReportDefinitionOwner,
 * seen from both sides as RsReportDefinitionOwner and InverseRsReportDefinitionOwner. Reports
 * built from the definition, and its tags, data sets, resources and history rows, hang off it as
 * collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Reporter.Extensions;
using Cyleno.Reporter.Entities.Reporter.Resources;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Entities.Reporter.Reports
{
    [Table("rs_ReportDefinition", Schema = "reporter")]
    public class RsReportDefinition
    {
        /// <summary>
        /// Creates all six collections empty, so they are not null on a new definition.
        /// </summary>
        public RsReportDefinition()
        {
            InverseRsReportDefinitionOwner = new HashSet<RsReportDefinition>();
            RsReportTags = new HashSet<RsReportTag>();
            RsReports = new HashSet<RsReport>();
            ReportDataSets = new HashSet<ReportDataSet>();
            ReportHistories = new HashSet<RsReportHistory>();
            DefinitionResources = new HashSet<DefinitionResource>();
        }

        [Key]
        [Column("ID")]
        public int Id { get; set; }
        [Required]
        [Column("Name")]
        [StringLength(300)]
        public string Name { get; set; }
        [Required]
        [Column("DisplayName")]
        [StringLength(300)]
        public string DisplayName { get; set; }
        [Column("Visible")]
        public bool Visible { get; set; }
        /// <summary>
        /// Stored as an enum; EF Core maps enums to their underlying integer by default unless a
        /// conversion is configured.
        /// </summary>
        [Column("ReportType")]
        public ReportTemplateType ReportType { get; set; }
        [Column("rs_ReportDefinitionOwner")]
        public int? RsReportDefinitionOwnerId { get; set; }
        [Column("Deleted", TypeName = "datetime")]
        public DateTime? Deleted { get; set; }
        /// <summary>
        /// A non-nullable Guid, so every row carries a UID value beside the integer ID key.
        /// </summary>
        [Column("UID")]
        public Guid Uid { get; set; }
        [Column("State")]
        [StringLength(300)]
        public string State { get; set; }
        [Column("Description")]
        [StringLength(1024)]
        public string Description { get; set; }
        [StringLength(16)]
        [Column("LicenseRestrictions")]
        public string LicenseRestrictions { get; set; }
        /// <summary>
        /// Another enum column, mapped the same way as ReportType.
        /// </summary>
        [Column("Infrastructure")]
        public InfrastructureType Infrastructure { get; set; }

        /// <summary>
        /// Has no matching id property in this class, so the attributes here do not say how it
        /// links to a definition.
        /// </summary>
        public virtual ExtensionItem ExtensionItem { get; set; }
        public virtual RsReportDefinition RsReportDefinitionOwner { get; set; }
        public virtual ICollection<DefinitionResource> DefinitionResources { get; set; }
        public virtual ICollection<RsReportDefinition> InverseRsReportDefinitionOwner { get; set; }
        public virtual ICollection<RsReportTag> RsReportTags { get; set; }
        public virtual ICollection<RsReport> RsReports { get; set; }
        public virtual ICollection<ReportDataSet> ReportDataSets { get; set; }
        public virtual ICollection<RsReportHistory> ReportHistories { get; set; }
    }
}
