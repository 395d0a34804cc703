/*
 * Five unit states numbered zero to four, from Created to Synchronized.
 */
namespace MelneRio.Collector.Foundation.Apus.Storage;

public enum UnitState {
  Created = 0,
  Outdated = 1,
  Modified = 2,
  Synchronizing = 3,
  Synchronized = 4
}
