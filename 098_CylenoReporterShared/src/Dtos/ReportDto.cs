/*
 * Settable data bag for one report: its ids, names, description, author and author SID, template
 * uid and template data as text, pack name, license restrictions, visibility and version flags,
 * type enumerations, layout and parameter list. Nothing here validates the values, so any of them
 * may be null or default.
 */
using System;
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.WebView.Layout;

namespace Cyleno.Reporter.Shared.Dtos
{
    public class ReportDto
    {
        public int Id { get; set; }

        public int ReportTemplateId { get; set; }

        public int ReportPackId { get; set; }

        public string ReportName { get; set; }

        public string ReportDisplayName { get; set; }

        public string ReportDescription { get; set; }

        public string ReportAuthor { get; set; }

        public string ReportAuthorSid { get; set; }

        public Guid ReportTemplateUid { get; set; }

        public string ReportTemplateData { get; set; }

        public string ReportPackName { get; set; }

        public string LicenseRestrictions { get; set; }
        
        public bool IsVisible { get; set; }

        public bool IsFreeVersion { get; set; }

        public bool IsReportTemplate { get; set; }

        public ReportTemplateType ReportType { get; set; }

        public RestrictionType RestrictionType { get; set; }

        public InfrastructureType InfrastructureType { get; set; }

        public WebViewLayoutInfo ReportLayout { get; set; }

        public List<ReportParameterDto> Parameters { get; set; }
    }
}
