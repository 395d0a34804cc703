/*
 * Internal gRPC channel contract with the same query, call and get operations as the management
 * channel, each returning an Apus.Outcome asynchronously and cancellably.
 */
using MelneRio.Collector.Foundation.Apus;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.gRPC;

internal interface IChannel {
  Task<Apus.Outcome> Query(string query, EnumerationOptionsSet options, CancellationToken cancellation);
  Task<Apus.Outcome> Call(string path, string method, Dictionary<string, object> input, InvocationOptionsSet options, CancellationToken cancellation);
  Task<Apus.Outcome> Get(string path, GettingOptionsSet options, CancellationToken cancellation);
}
