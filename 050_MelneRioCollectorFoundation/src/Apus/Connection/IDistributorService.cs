/*
 * Take asynchronously yields a ChannelToken for an id, with cancellation, and Release hands a
 * token back.
 */
namespace MelneRio.Collector.Foundation.Apus.Connection;

public interface IDistributorService {
  Task<ChannelToken> Take(ulong id, CancellationToken cancellation);
  Task Release(ChannelToken token);
}
