/*
 * Disposable connector that returns an ITarget for each ConnectionTarget and reads an
 * OperatingSystem asynchronously. It exposes the collection service, user, host and a settable
 * cancellation timeout, and the alias keeps OperatingSystem bound to the System type.
 */
using MelneRio.Agent.DataCollectionService.Interface;
using OperatingSystem = System.OperatingSystem;

namespace MelneRio.Collector.Foundation.Connector;

public interface IConnector : IDisposable, IAsyncDisposable {
  ITarget GetTarget(ConnectionTarget connectionTarget);
  Task<OperatingSystem> GetOperatingSystem(CancellationToken cancellationToken);
  IDataCollectionService CollectionService { get; }
  IUser User { get; set; }
  IHost Host { get; }
  TimeSpan CancellationTimeout { get; set; }
  void ResetServiceController(object serviceController);
}
