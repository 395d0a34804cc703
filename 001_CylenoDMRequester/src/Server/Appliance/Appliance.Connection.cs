/*
 * Abstract base for an async-disposable connection: it sends a MessagePart query, returns its
 * Response, and keeps the IRequester it was built with.
 */
namespace Cyleno.DM.Requester.Server.Appliance;

internal abstract class Connection
    :
    IAsyncDisposable
{
    #region Protected
    protected Connection(IRequester requester)
    {
        _Requester = requester;
    }
    #endregion
    #region Members
    protected readonly IRequester _Requester;
    #endregion
    #region Abstract
    public abstract Task<Response> Send(MessagePart query, CancellationToken cancellation);
    public abstract ValueTask DisposeAsync();
    #endregion
}
