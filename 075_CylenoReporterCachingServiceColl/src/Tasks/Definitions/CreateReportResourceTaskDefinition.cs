/*
 * Describes a data-set preparation task that builds temporary resources for the report in one
 * request and keeps the id of an existing async task. Name and Description are rebuilt from
 * Request.ReportName on every read.
 */
using System;
using Cyleno.Reporter.CachingService.Common.Models.Reports;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Definitions;

public class CreateReportResourceTaskDefinition(Guid asyncTaskId, CreateReportResourceRequestDto request) : ITaskDefinition
{
    public string Name => $"Report view resources creation '{Request.ReportName}'";

    public string Description => $"This task creates temporary resources for the report {Request.ReportName}";

    public TaskType TaskType => TaskType.DataSetPreparation;

    public Guid AsyncTaskId { get; } = asyncTaskId;
    public CreateReportResourceRequestDto Request { get; } = request;
}
