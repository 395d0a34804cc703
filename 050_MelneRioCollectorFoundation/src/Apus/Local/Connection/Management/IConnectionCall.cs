using System.Management;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management;

/// <summary>
/// First step after _Connection.Call: either whole invocation options, or the tuning steps, then the arguments
/// and Execute.
/// </summary>
public interface IConnectionCall
  : IConnectionOptions<InvokeMethodOptions, IConnectionCallArguments>, IConnectionCallTuning {
}
