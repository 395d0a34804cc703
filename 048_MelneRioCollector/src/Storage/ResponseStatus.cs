namespace MelneRio.Collector.Storage
{
  /// <summary>
  /// Defines possible query response statuses
  /// </summary>
  internal enum ResponseStatus
  {
    /// <summary>
    /// Query succededed
    /// </summary>
    Succeeded = 0,

    /// <summary>
    /// Qery was cancelled bu cancellation token
    /// </summary>
    Cancelled,

    /// <summary>
    /// Query was stopped due to termination request came from beholder
    /// </summary>
    Stopped,
  }
}
