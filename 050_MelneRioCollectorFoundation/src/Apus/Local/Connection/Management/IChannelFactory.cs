/*
 * Exposes a host and a namespace as read-only strings.
 */
namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management;

public interface IChannelFactory {
  string Host { get; }
  string Namespace { get; }
}
