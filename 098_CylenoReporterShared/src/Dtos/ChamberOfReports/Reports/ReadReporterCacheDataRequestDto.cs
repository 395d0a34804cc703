/*
 * Carries the session, resource and report data ids, plus a SortAndFindQueryModel used for the
 * read.
 */
using System;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;

namespace Cyleno.Reporter.Shared.Dtos.ChamberOfReports.Reports;

public class ReadReporterCacheDataRequestDto {
  public Guid SessionUid { get; set; }
  public Guid ResourceUid { get; set; }
  public Guid ReportDataUid { get; set; }
  public SortAndFindQueryModel Query { get; set; }
}
