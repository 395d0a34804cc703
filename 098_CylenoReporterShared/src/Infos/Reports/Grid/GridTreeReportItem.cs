/*
 * Report node in the grid tree, with Type overridden to Report, so code holding a GridTreeItem
 * still sees the right kind. It adds report metadata: pack and template ids, author and owner,
 * publishing and link-access flags, infrastructure, tag ids, restriction, scheduling and offline
 * flags, the web view layout and a web preview flag.
 */
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.Shared.Infos.Reports.Grid
{
    public class GridTreeReportItem : GridTreeItem
    {
        public override GridTreeItemType Type => GridTreeItemType.Report;

        public int ReportPackId { get; set; }

        public int ReportTemplateId { get; set; }

        public string Description { get; set; }

        public bool AllowAccessByLink { get; set; }

        public bool Published { get; set; }

        public string Author { get; set; }

        public int? UserId { get; set; }

        public InfrastructureType Infrastructure { get; set; }

        public IEnumerable<int> Tags { get; set; }

        public RestrictionType RestrictionType { get; set; }

        public bool SchedulingAvailable { get; set; }

        public bool OfflineReport { get; set; }

        public WebViewLayoutInfo WebViewLayout { get; set; }

        public bool HasWebPreview { get; set; }

        public bool IsExternalAppReport { get; set; }
    }
}
