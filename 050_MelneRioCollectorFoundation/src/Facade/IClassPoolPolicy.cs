namespace MelneRio.Collector.Foundation.Facade;

/// <summary>
/// Deploys classes into hosts and supplies one for a class id that failed.
/// </summary>
public interface IClassPoolPolicy {
  /// <summary>
  ///   Deploys class into specified host
  /// </summary>
  /// <param name="resource">
  ///   A full class name
  /// </param>
  /// <param name="data">
  ///   An instance of DeploymentData containing host, user and 
  ///   instance destination
  /// </param>
  /// <returns>
  ///   A class interface
  /// </returns>
  IClass DeployClass(object resource, IDeploymentData data);
  
  /// <summary>
  /// Returns the class to use when the class with this id has failed.
  /// </summary>
  IClass AtFailure(Guid classId);
}
