namespace Cyleno.Reporter.Shared.Dtos.ChamberOfReports;

/// <summary>
/// State of a background task of the caching service; Pending is the only state that is not final.
/// </summary>
public enum AsyncTaskStatus {
  Pending  = 0,
  Success  = 1,
  Failed   = 2,
  Canceled = 3
}
