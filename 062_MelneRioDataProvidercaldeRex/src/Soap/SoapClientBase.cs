/*
 * Runs one asynchronous SOAP call and bounds it by the caller's token and an optional timeout.
 * When the timeout expires, the call ends in a TimeoutException. Derived clients supply the
 * service client and pass the call itself as a delegate.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MelneRio.DataProvider.caldeRex.Soap
{
    public abstract class SoapClientBase<TService>
    {
        public readonly TimeSpan InvokeTimeout;
        public readonly Uri Url;

        protected SoapClientBase(Uri url, TimeSpan invokeTimeout)
        {
            Url = url;
            InvokeTimeout = invokeTimeout;
        }

        protected async Task<TResult> ExecAsyncImpl<TResult>(TService client, Func<TService, Task<TResult>> func,
            TimeSpan? timeout, CancellationToken cancel)
        {
            // A per-call timeout longer than InvokeTimeout only logs a warning, and the call still
            // uses the requested value.
            if (timeout.HasValue && timeout.Value > InvokeTimeout)
            {
                Log.Instance.Warning($"[SOAP:{Url}:{func.Method.Name}] timeout exceeds SOAP timeout");
            }
            if (func == null)
            {
                throw new ArgumentNullException(nameof(func));
            }

            // With no timeout this source never cancels by itself, so only the caller's token can
            // end the wait early.
            using (CancellationTokenSource timeoutCts =
                   !timeout.HasValue ? new CancellationTokenSource() : new CancellationTokenSource(timeout.Value))
            using (CancellationTokenSource linkedTcs = CancellationTokenSource.CreateLinkedTokenSource(cancel, timeoutCts.Token))
            {
                try
                {
                    Task<TResult> task = func(client);
                    // The infinite delay ends only when the linked token is cancelled, so WhenAny
                    // returns on whichever comes first: the call or a cancellation.
                    Task delayTask = Task.Delay(Timeout.Infinite, linkedTcs.Token);
                    await Task.WhenAny(task, delayTask);

                    linkedTcs.Token.ThrowIfCancellationRequested();
                    return await task;
                }
                catch (Exception e)
                {
                    // The catch runs before the finally cancels timeoutCts, so this is true only
                    // when the timeout really fired. A caller cancellation is rethrown unchanged.
                    if (e is OperationCanceledException && timeoutCts.IsCancellationRequested)
                    {
                        throw new TimeoutException();
                    }

                    throw;
                }
                finally
                {
                    // Cancelling here also ends the pending delay task once the call is over.
                    timeoutCts.Cancel();
                }
            }
        }
    }
}
