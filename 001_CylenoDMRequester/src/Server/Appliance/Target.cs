/*
 * Abstract appliance target holding the requester; subclasses supply a name and an asynchronous
 * stream of connections.
 */
using Cyleno.DM.Requester.Authorization;

namespace Cyleno.DM.Requester.Server.Appliance;

abstract class Target
{
    protected readonly IRequester _Requester;
    public abstract string Name { get; }
    
    public abstract IAsyncEnumerable<object> Connect(Cyleno.DM.Requester.Target.Target target,
        bool control, CancellationToken cancellation);
    
    public Target(IRequester requester) => _Requester = requester;
}
