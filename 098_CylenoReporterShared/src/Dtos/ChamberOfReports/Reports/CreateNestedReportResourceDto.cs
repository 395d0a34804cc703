/*
 * Immutable part of a request that ties a nested resource to a report resource and a session,
 * naming the template to use and the datasets, each with its own name and parameters.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Dtos.ChamberOfReports.Reports;

public sealed class CreateNestedReportResourceDto {
  public CreateNestedReportResourceDto(
    Guid sessionId,
    Guid resourceId,
    Guid templateId,
    Guid nestedResourceId,
    IReadOnlyCollection<ReportDataSetDto> dataSets) {
    SessionId = sessionId;
    ResourceId = resourceId;
    TemplateId = templateId;
    NestedResourceId = nestedResourceId;
    DataSets = dataSets;
  }

  public Guid SessionId { get; }
  public Guid ResourceId { get; }
  public Guid TemplateId { get; }
  public Guid NestedResourceId { get; }
  public IReadOnlyCollection<ReportDataSetDto> DataSets { get; }
}
