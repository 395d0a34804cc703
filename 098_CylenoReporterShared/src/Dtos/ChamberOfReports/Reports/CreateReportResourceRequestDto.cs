/*
 * Immutable request to create a report resource for a session from a template. It names the
 * report, lists the top-level datasets with their parameters, and carries nested resources, each
 * of which repeats the session and resource ids next to its own nested id and datasets.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Dtos.ChamberOfReports.Reports;

public sealed class CreateReportResourceRequestDto {
  public CreateReportResourceRequestDto(
    Guid sessionId,
    Guid resourceId,
    Guid templateId,
    string reportName,
    IReadOnlyCollection<ReportDataSetDto> dataSets,
    IReadOnlyCollection<CreateNestedReportResourceDto> nestedResources) {
    SessionId = sessionId;
    ResourceId = resourceId;
    TemplateId = templateId;
    ReportName = reportName;
    DataSets = dataSets;
    NestedResources = nestedResources;
  }

  public Guid SessionId { get; }
  public Guid ResourceId { get; }
  public Guid TemplateId { get; }
  public string ReportName { get; }
  public IReadOnlyCollection<ReportDataSetDto> DataSets { get; }
  public IReadOnlyCollection<CreateNestedReportResourceDto> NestedResources { get; }
}
