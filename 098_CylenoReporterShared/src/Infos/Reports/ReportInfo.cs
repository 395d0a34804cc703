/*
 * Describes one report for reading: identity, author and owning user, description, pack, template
 * and folder ids, folder name, schedules, tags, restriction and feature flags, and the web view
 * layout. Published and AllowAccessByLink are nullable here, unlike in GridTreeReportItem, so null
 * stays distinct from false.
 */
namespace Cyleno.Reporter.Shared.Infos.Reports
{
    using System.Collections.Generic;
    using Enums;
    using Schedules;
    using Cyleno.Reporter.Shared.Infos.WebView.Layout;

    public class ReportInfo
    {
        public int ReportId { get; set; }

        public string Name { get; set; }

        public string Author { get; set; }

        public int? UserId { get; set; }

        public string Description { get; set; }

        public int ReportPackId { get; set; }

        public int ReportTemplateId { get; set; }

        public int FolderId { get; set; }

        public bool? Published { get; set; }

        public bool? AllowAccessByLink { get; set; }

        public CommonSchedulesContainer SchedulesContainer { get; set; }

        public IEnumerable<int> Tags { get; set; }

        public string Folder { get; set; }

        public RestrictionType RestrictionType { get; set; }

        public bool SchedulingAvailable { get; set; }

        public bool OfflineReport { get; set; }

        public bool IsExternalAppReport { get; set; }

        public WebViewLayoutInfo WebViewLayout { get; set; }
    }
}
