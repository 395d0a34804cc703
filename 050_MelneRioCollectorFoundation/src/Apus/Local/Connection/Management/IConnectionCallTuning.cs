namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management;

/// <summary>
/// Fluent call step; context and timeout chain before the arguments.
/// </summary>
public interface IConnectionCallTuning
  : IConnectionContext<IConnectionCallTuning>, IConnectionTimeout<IConnectionCallTuning>, IConnectionCallArguments {
}
