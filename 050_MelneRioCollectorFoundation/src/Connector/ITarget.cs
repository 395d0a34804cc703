using Cyleno.DM.Requester;
using Cyleno.DM.Requester.Message;

namespace MelneRio.Collector.Foundation.Connector;

/// <summary>
/// One endpoint on a connector, fixed to a single connection target.
/// </summary>
public interface ITarget : IDisposable, IAsyncDisposable {
  ConnectionTarget ConnectionTarget { get; }
  /// <summary>
  /// Bounds how long a post waits after cancellation is requested.
  /// </summary>
  TimeSpan CancellationTimeout { get; }

  /// <summary>
  ///   Sends a message to a component (client)
  /// </summary>
  /// <param name="message">
  ///   Message to be sent to the component (interface)
  /// </param>
  /// <param name="cancellationToken">
  ///   Token for checking if the operation is being canceled
  /// </param>
  /// <returns>
  ///   A Task representing the asynchronous operation, with a
  ///   Response object as its result
  /// </returns>
  Task<Response> Post(Message message, CancellationToken cancellationToken);

  /// <summary>
  ///   Sends a message and an issue handler to the client
  /// </summary>
  /// <param name="message">
  ///   The message to be sent to the client
  /// </param>
  /// <param name="handler">
  ///   Handler for the potential issues that may arise during
  ///   the process
  /// </param>
  /// <param name="cancellationToken">
  ///   Token for checking if the operation is being canceled
  /// </param>
  /// <param name="strobe">
  ///   Thread identifier
  /// </param>
  /// <returns>
  ///   A Task representing the asynchronous operation, with a
  ///   Response object as its result
  /// </returns>
  Task<Response> Post(
    Message message,
    Func<Issue, Task> handler,
    CancellationToken cancellationToken,
    string strobe = null);

  /// <summary>
  /// Sends a configuration message and returns the endpoint's response.
  /// </summary>
  Task<Response> Config(Message message, CancellationToken cancellationToken);
}
