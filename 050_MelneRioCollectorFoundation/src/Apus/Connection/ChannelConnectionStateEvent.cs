/*
 * Abstract shape of a connection state change, holding the new state and a text reason. The
 * protected constructor means only derived types can create one.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelneRio.Collector.Foundation.Apus.Connection;

[SuppressMessage("Roslynator",
                 "RCS1046: Asynchronous method name should end with 'Async'",
                 Justification = "A private abstractive class for fluent API")]
public abstract class ChannelConnectionStateEvent
{
    protected ChannelConnectionStateEvent()
    {
    }

    public abstract ChannelConnectionState State { get; }

    public abstract string Reason { get; }
}
