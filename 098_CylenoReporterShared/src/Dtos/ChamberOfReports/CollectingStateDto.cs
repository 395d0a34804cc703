namespace Cyleno.Reporter.Shared.Dtos.ChamberOfReports;

/// <summary>
/// Collection state of a dataset, with the numbers of the caching service's ECollectingState.
/// </summary>
public enum CollectingStateDto {
  NotCollected = 0,
  Collecting   = 1,
  Collected    = 2,
  Failed       = 3
}
