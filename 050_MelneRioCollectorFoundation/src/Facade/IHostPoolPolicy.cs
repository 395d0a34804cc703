namespace MelneRio.Collector.Foundation.Facade;

/// <summary>
/// Creates hosts and supplies one for a host id that failed.
/// </summary>
public interface IHostPoolPolicy {
  /// <summary>
  ///   Create a new host
  /// </summary>
  /// <param name="name">
  ///   A new host name
  /// </param>
  /// <param name="isDefault">
  ///   Flag that specifies if host is a single one
  /// </param>
  /// <returns>
  ///   An interface that represents newly created host
  /// </returns>
  IHost CreateHost(string name, bool isDefault);
  
  /// <summary>
  /// Returns the host to use when the host with this id has failed.
  /// </summary>
  IHost AtFailure(Guid hostId);
}
