/*
 * Exposes a single read-only Host string.
 */
namespace MelneRio.Collector.Foundation.Apus.Local.Connection.gRPC;

public interface IChannelFactory {
  string Host { get; }
}
