/*
 * Looks up the Host or User for an id, dismisses an id asynchronously with an erase flag, and
 * exposes a termination CancellationNode.
 */
using MelneRio.Collector.Foundation.Apus.Dust;
using MelneRio.Collector.Foundation.Apus.Instance;

namespace MelneRio.Collector.Foundation.Apus.Connection;

public interface IManagerService {
  Host GetHost(ulong id);
  User GetUser(ulong id);
  Task Dismiss(ulong id, bool erase);
  CancellationNode Termination { get; }
}
