/*
 * Carries the session, resource and report data ids with the untyped rows to store in the cache.
 */
using System;
using System.Collections.Generic;

namespace Cyleno.Reporter.Shared.Dtos.ChamberOfReports.Reports;

public class WriteReporterCacheDataRequestDto {
  public Guid SessionUid { get; set; }
  public Guid ResourceUid { get; set; }
  public Guid ReportDataUid { get; set; }
  public ICollection<object> Data { get; set; }
}
