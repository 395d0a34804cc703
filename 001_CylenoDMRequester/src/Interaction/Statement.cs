/*
 * Base for an outgoing item that exposes a Message and writes it to a ChannelWriter<Message> under
 * a numeric id, either asynchronously with optional cancellation or through a Boolean-returning
 * attempt.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Threading.Channels;

namespace Cyleno.DM.Requester.Interaction;

/// <summary>
/// Abstract message to <see cref="ChannelWriter{T}"/>.
/// </summary>
abstract class Statement
{
    #region properties

    public abstract Message Message { get; }

    #endregion

    #region constructors

    protected Statement()
    {
    }

    #endregion

    #region methods

    internal abstract ValueTask FlushAsync(ChannelWriter<Message> writer, Int64 id, CancellationToken cancellation = default);
    internal abstract Boolean   TryFlush  (ChannelWriter<Message> writer, Int64 id);

    #endregion
}
