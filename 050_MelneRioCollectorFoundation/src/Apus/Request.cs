/*
 * Declares an abstract request that runs over a Channel and asynchronously yields a Response,
 * optionally with cancellation.
 */
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Foundation.Apus.Connection;

namespace MelneRio.Collector.Foundation.Apus;

public abstract class Request
{
    public abstract Task<Response> Execute(Channel connection);
    public abstract Task<Response> Execute(Channel connection, CancellationToken cancellation);
}
