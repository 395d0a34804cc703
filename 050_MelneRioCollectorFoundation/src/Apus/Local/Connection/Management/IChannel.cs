/*
 * Internal management channel contract: run a query with enumeration options, call a method on a
 * path with named inputs, or get by path, each yielding an Apus.Outcome.
 */
using MelneRio.Collector.Foundation.Apus;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management;

internal interface IChannel {
  Task<Apus.Outcome> Query(string query, EnumerationOptionsSet options, CancellationToken cancellation);
  Task<Apus.Outcome> Call(string path, string method, Dictionary<string, object> input, InvocationOptionsSet options, CancellationToken cancellation);
  Task<Apus.Outcome> Get(string path, GettingOptionsSet options, CancellationToken cancellation);
}
