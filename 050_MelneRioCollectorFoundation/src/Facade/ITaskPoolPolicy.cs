namespace MelneRio.Collector.Foundation.Facade;

/// <summary>
/// Deploys tasks and handles the failures reported for a task id.
/// </summary>
public interface ITaskPoolPolicy {
  /// <summary>
  /// Deploys a task into specific environment and returns a handling task object
  /// </summary>
  /// <param name="resource">
  /// A resource URI (not available yet)
  /// </param>
  /// <param name="host">
  /// A host guid
  /// </param>
  /// <param name="user">
  /// An user guid
  /// </param>
  /// <param name="group">
  /// Not available yet
  /// </param>
  /// <param name="feature">
  /// Not available yet
  /// </param>
  /// <param name="data">
  /// An instance of a deployment data type that contains information about user,
  /// host and group
  /// </param>
  /// <returns>
  /// A resulting task object
  /// </returns>
  ITask DeployTask(string resource, Guid host, Guid user, object group, ETaskFeature feature, IDeploymentData data);
  /// <summary>
  /// Returns the task to use when the task with this id has failed.
  /// </summary>
  ITask AtFailure(Guid taskId);
  void RemoveFailure(Guid taskId);
  /// <summary>
  /// Reports a failure raised while signalling that a task was added.
  /// </summary>
  void AddedSignalFailure(Guid taskId, Exception exception);
  /// <summary>
  /// Reports a failure raised while signalling that a task was removed.
  /// </summary>
  void RemovedSignalFailure(Guid taskId, Exception exception);
}
