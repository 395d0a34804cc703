/*
 * Seven targets: Dis, Wmi and Any for each of the Vbr and Em groups, plus WindowsWmi.
 */
namespace MelneRio.Collector.Foundation.Connector;

public enum ConnectionTarget {
  CylenoVbrDis,
  CylenoVbrWmi,
  CylenoVbrAny,
  CylenoEmDis,
  CylenoEmWmi,
  CylenoEmAny,
  WindowsWmi,
}
