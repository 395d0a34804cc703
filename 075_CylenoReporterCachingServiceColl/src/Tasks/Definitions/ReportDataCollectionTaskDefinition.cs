/*
 * Describes a report data collection task for one report template.
 */
using System;
using Cyleno.Reporter.CachingService.Common.Models.Constants;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Definitions;

public class ReportDataCollectionTaskDefinition : ITaskDefinition
{
    public TaskType TaskType => TaskType.ReportDataCollection;
    public string Name { get; }
    public string Description { get; }
    public Guid ReportTemplateUid { get; }
    
    public ReportDataCollectionTaskDefinition(Guid reportReportTemplateUid)
    {
        ReportTemplateUid = reportReportTemplateUid;
        // The name and description come from ReportName and are computed once here, so they stay
        // fixed even if the template's naming changes later.
        var reportName = ReportName.Create(reportReportTemplateUid);
        Name = reportName.Name;
        Description = reportName.Description;
    }
}
