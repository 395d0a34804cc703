/*
 * Asynchronously builds a Channel for a numeric id from a given Dispenser, with cancellation.
 */
namespace MelneRio.Collector.Foundation.Apus.Connection;

public interface IChannelFactory {
  Task<Channel> Create(ulong id, Dispenser dispenser, CancellationToken cancellation);
}
