namespace MelneRio.Collector.Foundation.Connector;

/// <summary>
/// Dis, Wmi and Any variants give each server kind its transport choice.
/// </summary>
public enum ConnectionTarget {
  CylenoVbrDis,
  CylenoVbrWmi,
  CylenoVbrAny,
  CylenoEmDis,
  CylenoEmWmi,
  CylenoEmAny,
  WindowsWmi,
  // The name the metric loops (053) use for the Windows root\cimv2 target.
  WmiSystemCimV2 = WindowsWmi,
  // The name the extended platform collector (049) uses for the backup server's data service, where it finds the
  // extended platforms and their jobs.
  ExternalJobs = CylenoVbrDis
}
