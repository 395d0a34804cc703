using Cyleno.DM.Requester;

namespace MelneRio.Collector.Foundation
{
    /// <summary>
    /// Extensions over the shared Requester that let a caller stop waiting without dropping the
    /// request at once: cancellation only opens a grace window, and the request itself keeps the
    /// original token.
    /// </summary>
    public static class RequesterExtensions
    {
        /// <summary>
        /// Sends a POST request to the specified requester with a grace period after cancellation.
        /// </summary>
        /// <remarks>
        /// This method sends a POST request to the specified requester and waits for the response until
        /// the provided <paramref name="cancellationToken"/> is cancelled. Once cancellation is requested,
        /// the request is given the specified timeout to complete before the operation is abandoned.
        /// </remarks>
        /// <param name="requester">The requester instance through which the POST request will be sent.</param>
        /// <param name="request">The request to be sent.</param>
        /// <param name="cancellationToken">A cancellation token that can be used to cancel the request before it completes.</param>
        /// <param name="timeout">The duration to wait for completion after cancellation has been requested.</param>
        /// <returns>The response returned by the requester after the POST request completes.</returns>
        /// <exception cref="TimeoutException">
        /// Thrown when the request does not complete in time and no cancellation was requested.
        /// </exception>
        /// <exception cref="OperationCanceledException">
        /// Thrown if the operation is cancelled via the provided <paramref name="cancellationToken"/>
        /// and the request does not complete within the timeout.
        /// </exception>
        public static async Task<Response> PostTimeout(
            this Requester requester,
            Request request,
            CancellationToken cancellationToken,
            TimeSpan timeout)
        {
            // Start the POST operation
            var postTask = requester.Post(request, cancellationToken);
            // Create a TaskCompletionSource to signal cancellation
            var cancelSource = new TaskCompletionSource();

            // First phase: wait for the POST or the caller's cancellation, whichever comes first;
            // the registration is disposed before the grace phase starts.
            try
            {
                // Register the caller's cancellation
                await using (cancellationToken.Register(() => cancelSource.TrySetResult()))
                {
                    // Wait for either the POST task to finish or the cancellation to occur
                    var completedTask =
                        await Task.WhenAny(postTask, cancelSource.Task).ConfigureAwait(false);

                    // WhenAny never throws for a faulted task, so awaiting postTask here rethrows
                    // its own exception, or its cancellation, to the caller.
                    if (completedTask == postTask)
                    {
                        // Await the actual POST task result
                        // (Task.WhenAny doesn't complete successfully if the task has faulted, it just ends - thus
                        // subsequent await supplies cleaner approach to handling exceptions)
                        Response response = await postTask;
                        return response;
                    }
                }
            }
            finally
            {
                // Completes the signal on every exit, including a faulted POST, so nothing keeps
                // waiting on cancelSource.Task.
                cancelSource.TrySetResult();
            }

            // Reached only after cancellation was requested; the grace period starts now, not when
            // the POST began, so with a 5 s timeout a POST cancelled at 20 s may still finish up
            // to 25 s.
            try
            {
                // Create a fresh signal for the grace period
                cancelSource = new TaskCompletionSource();
                // Create a CancellationTokenSource to manage the timeout
                using (var timeoutTokenSource = new CancellationTokenSource(timeout))
                {
                    // Register the timeout cancellation (it will trigger the timeout)
                    await using (timeoutTokenSource.Token.Register(() => cancelSource.TrySetResult()))
                    {
                        // Wait for either the POST task to finish or the timeout to occur
                        var completedTask =
                            await Task.WhenAny(postTask, cancelSource.Task).ConfigureAwait(false);

                        // If the timeout occurred, the completed task will be the cancelSource task
                        if (completedTask == postTask)
                        {
                            // The POST finished within the grace period; its result or exception
                            // wins over the cancellation.
                            Response response = await postTask;
                            return response;
                        }
                    }
                }
            }
            finally
            {
                // Releases the grace signal whether the POST or the timer won.
                cancelSource.TrySetResult();
            }

            // Report the cancellation if it has been requested
            cancellationToken.ThrowIfCancellationRequested();
            // It's a timeout
            throw new TimeoutException("The request timed out before completion.");
        }
    }
}
