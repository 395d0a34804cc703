/*
 * Exposes read-only request counts (processing, pending, completed) and maximum, minimum, average
 * and median request durations as unsigned integers.
 */
namespace MelneRio.Collector.Foundation.Apus.Connection;

public interface IDispenserStatsService {
  ulong ProcessingRequests { get; }
  ulong PendingRequests { get; }
  ulong CompletedRequests { get; }
  ulong MaxRequestDuration { get; }
  ulong MinRequestDuration { get; }
  ulong AverageRequestDuration { get; }
  ulong MedianRequestDuration { get; }
}
