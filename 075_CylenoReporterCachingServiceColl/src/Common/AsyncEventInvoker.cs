namespace Cyleno.Reporter.CachingService.Common;

/// <summary>
/// Raises an <see cref="AsyncEventHandler{TEventArgs}"/> event: each subscriber is called in turn and
/// awaited before the next.
/// </summary>
internal sealed class AsyncEventInvoker
{
    public async Task InvokeAsync<TEventArgs>(AsyncEventHandler<TEventArgs>? handler, TEventArgs args, CancellationToken cancellationToken)
    {
        if (handler is null)
        {
            return;
        }

        foreach (AsyncEventHandler<TEventArgs> subscriber in handler.GetInvocationList())
        {
            await subscriber(this, args, cancellationToken);
        }
    }
}
