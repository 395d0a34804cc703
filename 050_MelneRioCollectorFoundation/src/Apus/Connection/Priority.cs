/*
 * Seven levels centred on Normal at zero, from Idle at -3 up to TimeCritical at 3.
 */
namespace MelneRio.Collector.Foundation.Apus.Connection;

public enum Priority {
  TimeCritical = 3,
  High = 2,
  AboveNormal = 1,
  Normal = 0,
  BelowNormal = -1,
  Low = -2,
  Idle = -3
}
