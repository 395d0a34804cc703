/*
 * Abstract base for a two-way message endpoint. Subclasses connect, send with WriteAsync, step
 * through received messages with MoveNextAsync and Current, reset or complete the link, dispose
 * asynchronously, and log through the logger passed in.
 */
using Microsoft.Extensions.Logging;

namespace Cyleno.DM.Requester.Interaction;

public abstract class Duplex:
    IAsyncDisposable
{
    private readonly ILogger _Logger;

    public abstract Task Connect (CancellationToken cancellation = default);

    public abstract ValueTask WriteAsync (Message          message,
                                          CancellationToken cancellation = default);

    public abstract ValueTask<bool> MoveNextAsync (CancellationToken cancellation = default);

    public abstract Message Current { get; }

    public abstract Task Reset ();

    public abstract Task Complete ();

    public abstract ValueTask DisposeAsync ();

    public Duplex (
        ILogger logger
    ) => _Logger = logger;

    protected ILogger Logger => _Logger;
}
