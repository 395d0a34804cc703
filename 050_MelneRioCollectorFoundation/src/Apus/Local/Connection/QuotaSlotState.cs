/*
 * The three states a quota slot can hold: reserved, pending or busy.
 */
namespace MelneRio.Collector.Foundation.Apus.Local.Connection;

internal enum QuotaSlotState {
  Reserved,
  Pending,
  Busy
}
