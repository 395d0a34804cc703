using System.Threading;

namespace Cyleno.SPP.Communication;

/// <summary>
/// The incoming call being served: Current is set while a published contract method runs, and is null elsewhere.
/// </summary>
public sealed class InvocationContext
{
    private static readonly AsyncLocal<InvocationContext> CurrentContext = new AsyncLocal<InvocationContext>();

    internal InvocationContext(ChannelEndPoint endPoint)
    {
        EndPoint = endPoint;
    }

    public static InvocationContext Current
    {
        get => CurrentContext.Value;
        internal set => CurrentContext.Value = value;
    }

    /// <summary>
    /// The channel the call came in on.
    /// </summary>
    public ChannelEndPoint EndPoint { get; }
}
