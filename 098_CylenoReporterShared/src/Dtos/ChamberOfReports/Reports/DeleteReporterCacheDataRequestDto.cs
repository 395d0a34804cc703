/*
 * Names the session, resource and report data whose cached data is to be deleted.
 */
using System;

namespace Cyleno.Reporter.Shared.Dtos.ChamberOfReports.Reports;

public class DeleteReporterCacheDataRequestDto {
  public Guid SessionUid { get; set; }
  public Guid ResourceUid { get; set; }
  public Guid ReportDataUid { get; set; }
}
