using System.Management;
using MelneRio.Collector.Foundation.Apus.Fluent;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management;

/// <summary>
/// First step after _Connection.Query: either whole enumeration options, or the tuning steps, then Execute.
/// </summary>
public interface IConnectionQuery
  : IConnectionOptions<EnumerationOptions, IExecute<Apus.Outcome>>, IConnectionQueryTuning {
}
