/*
 * Wraps an async sequence so that cancelling the token does not drop the item already being
 * fetched. Each loop races the pending MoveNextAsync against cancellation. Only when cancellation
 * wins does a second race run, giving that same move up to the timeout to finish. An item that
 * arrives in time is still yielded. A timeout ends the sequence by throwing the token's
 * cancellation exception.
 */
namespace MelneRio.Collector.Foundation;

public static class AsyncEnumerableExtensions
{
	/// <summary>
	/// Applies a timeout after which the enumeration will be cancelled
	/// </summary>
	/// <param name="timeout">Time to wait for the pending item once cancellation is requested</param>
	public static async IAsyncEnumerable<T> WithCancellationTimeout<T>(
									this IAsyncEnumerable<T> source,
									TimeSpan timeout,
									[System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken cancellationToken)
	{
		var enumerator = source.GetAsyncEnumerator(cancellationToken);
		try
		{
			while (true)
			{
				var moveNextTask = enumerator.MoveNextAsync().AsTask();
				var cancelSource = new TaskCompletionSource();
				try
				{
					// A token that is already cancelled runs this callback at once, so after the
					// first cancellation every later item goes straight to the timed race.
					await using var cancellationTokenRegistration = cancellationToken.Register(() => cancelSource.TrySetResult());
					if (await Task.WhenAny(moveNextTask, cancelSource.Task).ConfigureAwait(false) == moveNextTask)
					{
						if (!await moveNextTask.ConfigureAwait(false))
							break;
						yield return enumerator.Current;
						continue;
					}
				}
				finally
				{
					cancelSource.TrySetResult();
				}

				try
				{
					cancelSource = new TaskCompletionSource();
					using var timeoutCancellationTokenSource = new CancellationTokenSource(timeout);
					await using var cancellationTokenRegistration = timeoutCancellationTokenSource.Token.Register(() => cancelSource.TrySetResult());
					if (await Task.WhenAny(moveNextTask, cancelSource.Task).ConfigureAwait(false) == moveNextTask)
					{
						if (!await moveNextTask.ConfigureAwait(false))
							break;
						yield return enumerator.Current;
					}
					else
					{
						cancellationToken.ThrowIfCancellationRequested();
						yield break;
					}
				}
				finally
				{
					cancelSource.TrySetResult();
				}
			}
		}
		finally
		{
			try
			{
				// Errors from disposing the source are swallowed, so they cannot replace the
				// loop's own result or exception.
				await enumerator.DisposeAsync().ConfigureAwait(false);
			}
			catch
			{
				// ignore
			}
		}
	}
}
