using MelneRio.Collector.Foundation.Apus.Fluent;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management;

using Sequence = System.Func<Fluent.Sequence, Fluent.Sequence>;

/// <summary>
/// Executing without calling Arguments runs the call with no input.
/// </summary>
public interface IConnectionCallArguments : IExecute<Outcome> {
  IExecute<Outcome> Arguments(Sequence sequence);
  IExecute<Outcome> Arguments(Dictionary<string, object> dictionary);
}
