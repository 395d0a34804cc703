/*
 * Gathers what a web view needs for one report: session and resource ids, an optional nested
 * resource id, the user, the report, its parameters, its data sets and the numbers of the sections
 * that are ready. TemplateId is copied from report.ReportTemplateUid in the constructor, so report
 * must not be null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyleno.Reporter.Shared.Infos.DataSetInfo;
using Cyleno.Reporter.Shared.Interfaces.WebView;

namespace Cyleno.Reporter.Shared.Dtos
{
    public class WebViewContextDto
    {
        private IReadOnlyCollection<int> _sectionsReady;

        public Guid SessionId { get; }

        public Guid ResourceId { get; }

        public Guid? NestedResourceId { get; }

        public Guid TemplateId { get; }
        
        public UserDetailsDto UserDetailsDto { get; }

        public IWebViewReport Report { get; }

        public IReadOnlyDictionary<string, string> Parameters { get; }

        public IReadOnlyDictionary<string, WebViewDataSetInfo> DataSets { get; }

        /// <summary>
        /// Each read returns a new sorted copy, so a stored {3, 1, 2} reads as [1, 2, 3], and a
        /// null collection reads as an empty list.
        /// </summary>
        public IReadOnlyCollection<int> SectionsReady => this._sectionsReady?.OrderBy(x => x).ToList() ?? new List<int>();

        public WebViewContextDto(Guid sessionId, Guid resourceId, UserDetailsDto userDetails, IWebViewReport report, IReadOnlyDictionary<string, string> parameters, IReadOnlyDictionary<string, WebViewDataSetInfo> dataSets, IReadOnlyCollection<int> sectionsReady, Guid? nestedResourceId = null)
        {
            this._sectionsReady = sectionsReady;
            this.SessionId = sessionId;
            this.ResourceId = resourceId;
            this.NestedResourceId = nestedResourceId;
            this.TemplateId = report.ReportTemplateUid;
            this.UserDetailsDto = userDetails;
            this.Report = report;
            this.Parameters = parameters;
            this.DataSets = dataSets;
        }
    }
}
