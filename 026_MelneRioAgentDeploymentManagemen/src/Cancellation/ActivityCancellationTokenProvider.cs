/*
 * Hands out a token from one source owned by this provider, whatever activity guid is asked for.
 * Cancelling that source would therefore cancel every activity together.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Implementation.Core;

namespace MelneRio.Agent.Deployment.Management.Cancellation
{
    /// <inheritdoc />
    internal class ActivityCancellationTokenProvider : IActivityCancellationTokenProvider, IDisposable
    {
        private readonly CancellationTokenSource _cts = new CancellationTokenSource();

        /// <inheritdoc />
        public Task<CancellationToken> GetCancellationToken(Guid activityGuid)
            => Task.FromResult(_cts.Token);

        /// <inheritdoc />
        public void Dispose()
        {
            _cts.Dispose();
        }
    }
}
