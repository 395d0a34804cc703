/*
 * Immutable request for one named dataset of a report resource within a session, shaped by a
 * sort-and-find query; NestedResourceId is optional and may be null.
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;

namespace Cyleno.Reporter.Shared.Dtos.ChamberOfReports.Reports;

public class ReportDataRequestDto {
  public ReportDataRequestDto(Guid sessionId, Guid resourceId, Guid? nestedResourceId, string dataSetName, SortAndFindQueryModel query) {
    SessionId = sessionId;
    ResourceId = resourceId;
    NestedResourceId = nestedResourceId;
    DataSetName = dataSetName;
    Query = query;
  }

  public Guid SessionId { get; }
  public Guid ResourceId { get; }
  public Guid? NestedResourceId { get; }
  public string DataSetName { get; }
  public SortAndFindQueryModel Query { get; }
}
