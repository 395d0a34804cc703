/*
 * Fluent step before a call runs: execute at once, or first supply arguments as a Sequence
 * transform or a dictionary. Sequence here aliases a function from Fluent.Sequence to
 * Fluent.Sequence.
 */
using MelneRio.Collector.Foundation.Apus.Fluent;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management;

using Sequence = System.Func<Fluent.Sequence, Fluent.Sequence>;

public interface IConnectionCallArguments : IExecute<Apus.Outcome> {
  IExecute<Apus.Outcome> Arguments(Sequence sequence);
  IExecute<Apus.Outcome> Arguments(Dictionary<string, object> dictionary);
}
