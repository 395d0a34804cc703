/*
 * Adapts a two-parameter database request so that subclasses only supply a typed Function. Query
 * wraps that function's result in a Response<R>. Each Perform overload sends its arguments through
 * the base Execute and casts the returned response back to R.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Data.SqlClient;

namespace MelneRio.Collector.Storage.Database;

internal abstract class RequestFunction<CTX, P1, P2, R>
    : Request<P1, P2, CTX>
    where CTX : DbContext
{
    /// <summary>
    /// Subclasses do the actual work against the context here, and the value they return becomes
    /// the response payload.
    /// </summary>
    protected abstract R Function(CTX context, P1 parameter, P2 parameter2, CancellationToken stop);

    protected override Response Query(CTX context, P1 parameter1, P2 parameter2, CancellationToken stop)
    {
        return new AbstractRequest.Response<R>(Function(context, parameter1, parameter2, stop));
    }
    /// <summary>Performs the request</summary>
    public R Perform(P1 parameter1, P2 parameter2)
    {
        // Results come only from Function via Query, so Cast<R> receives the same type that Query
        // wrapped.
        return Execute(parameter1, parameter2).Cast<R>().Result;
    }
    /// <summary> Performs the request delayed </summary>
    public R Perform(P1 parameter1, P2 parameter2, TimeSpan delay)
    {
        return Execute(parameter1, parameter2, delay).Cast<R>().Result;
    }
    /// <summary> Performs the request </summary>
    public R Perform(P1 parameter1, P2 parameter2, CancellationToken stop)
    {
        return Execute(parameter1, parameter2, stop).Cast<R>().Result;
    }
    /// <summary> Performs the request delayed </summary>
    public R Perform(P1 parameter1, P2 parameter2, TimeSpan delay, CancellationToken stop)
    {
        return Execute(parameter1, parameter2, delay, stop).Cast<R>().Result;
    }
}
