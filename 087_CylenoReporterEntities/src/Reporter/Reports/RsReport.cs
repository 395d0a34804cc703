/*
 * Maps reporter.rs_Report rows: a report instance built from one report definition, with an
 * optional folder, owner report, user and public access. Reports nest through rs_ReportOwner,
 * which ParentId holds. ParentRsReport and InverseRsReportOwner expose that link from both sides.
 * Each report also holds its parameter values, the dashboard widgets and reporting task containers
 * that use it, and its history rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Cyleno.Reporter.Entities.Common;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.Reporter.Entities.Reporter.Tasks;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.Entities.Reporter.Reports
{
    [Table("rs_Report", Schema = "reporter")]
    public class RsReport
    {
        /// <summary>
        /// Creates all five collections empty, so a new report can take related rows without null
        /// checks.
        /// </summary>
        public RsReport()
        {
            DashboardWidgets = new HashSet<DashboardWidget>();
            InverseRsReportOwner = new HashSet<RsReport>();
            RsReportParameterValues = new HashSet<RsReportParameterValue>();
            TaskReporting = new HashSet<TaskContainerReporting>();
            ReportHistories = new HashSet<RsReportHistory>();
        }

        [Column("ID")]
        public int Id { get; set; }
        [Column("rs_ReportDefinition")]
        public int RsReportDefinitionId { get; set; }
        [Column("Deleted", TypeName = "datetime")]
        public DateTime? Deleted { get; set; }
        /// <summary>
        /// Column rs_ReportOwner holds the owning report's id; null marks a report with no owner.
        /// </summary>
        [Column("rs_ReportOwner")]
        public int? ParentId { get; set; }
        [Column("Author")]
        [StringLength(200)]
        public string Author { get; set; }
        [Column("Description")]
        [StringLength(1024)]
        public string Description { get; set; }
        [Column("DisplayName")]
        [StringLength(200)]
        public string DisplayName { get; set; }
        [Column("ReportID")]
        [StringLength(200)]
        public string RsReportId { get; set; }
        [Column("rs_Folder")]
        public int? RsFolderId { get; set; }
        [Column("SampleSignature")]
        [StringLength(1024)]
        public string SampleSignature { get; set; }
        [Column("SID")]
        [StringLength(160)]
        public string Sid { get; set; }
        [Column("WebViewConfig")]
        public WebViewLayoutInfo WebViewConfig { get; set; }
        /// <summary>
        /// DefaultValue is descriptive metadata and does not assign the value. A new report starts
        /// with Publish false because that is the bool default.
        /// </summary>
        [Column("Publish")]
        [DefaultValue(false)]
        public bool Publish { get; set; }

        /// <summary>
        /// Has no Column attribute, so by convention it maps to a column named after the property,
        /// UserId.
        /// </summary>
        public int? UserId { get; set; }

        public virtual ReportPublicAccess PublicAccess { get; set; }
        public virtual CommonUser User { get; set; }
        public virtual RsFolder RsFolder { get; set; }
        public virtual RsReportDefinition RsReportDefinition { get; set; }
        public virtual RsReport ParentRsReport { get; set; }
        public virtual ICollection<DashboardWidget> DashboardWidgets { get; set; }
        public virtual ICollection<RsReport> InverseRsReportOwner { get; set; }
        public virtual ICollection<RsReportParameterValue> RsReportParameterValues { get; set; }
        public virtual ICollection<TaskContainerReporting> TaskReporting { get; set; }
        public virtual ICollection<RsReportHistory> ReportHistories { get; set; }
    }
}
