/*
 * Read-only summary of a report, holding a name, a description and a template uid, all set once
 * through the constructor.
 */
using System;

namespace Cyleno.Reporter.Shared.Dtos
{
    public class ReportHeaderDto
    {
        public string ReportName { get; }

        public string ReportDescription { get; }

        public Guid TemplateUid { get; }

        public ReportHeaderDto(string reportName, string reportDescription, Guid templateUid)
        {
            ReportName = reportName;
            ReportDescription = reportDescription;
            TemplateUid = templateUid;
        }
    }
}
