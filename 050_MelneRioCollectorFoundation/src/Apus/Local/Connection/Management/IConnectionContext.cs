/*
 * Fluent context setter returning TR so calls chain; the context comes as a
 * ManagementNamedValueCollection, a Sequence transform or a dictionary.
 */
using System.Management;
using MelneRio.Collector.Foundation.Apus.Fluent;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management;

using Sequence = System.Func<Fluent.Sequence, Fluent.Sequence>;

public interface IConnectionContext<TR> {
  TR Context(ManagementNamedValueCollection map);
  TR Context(Sequence sequence);
  /// <summary>
  /// Copies each dictionary entry into a new collection and forwards it to the collection overload.
  /// </summary>
  TR Context(Dictionary<string, object> dictionary) {
    var map = new ManagementNamedValueCollection();
    foreach (var (k, v) in dictionary) map.Add(k, v);
    return Context(map);
  }
}
