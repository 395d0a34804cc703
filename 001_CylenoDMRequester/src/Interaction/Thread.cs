/*
 * Abstract type for Statement values that can both be written to, as a channel writer, and read by
 * async enumeration.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Channels;

namespace Cyleno.DM.Requester.Interaction;

internal abstract class Thread : ChannelWriter<Statement>, IAsyncEnumerable<Statement>
{
    public abstract IAsyncEnumerator<Statement> GetAsyncEnumerator(CancellationToken cancellation = default);
}
