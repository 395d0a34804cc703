/*
 * Names a dispenser and the channels and connections it makes per id, and throttles new
 * connections asynchronously.
 */
namespace MelneRio.Collector.Foundation.Apus.Connection;

public interface IDispenserService {
  string Name { get; }
  string ShortName { get; }
  string CreateChannelName(ulong id);
  string CreateConnectionName(ulong id);
  Task ThrottleConnection(CancellationToken cancellation);
}
