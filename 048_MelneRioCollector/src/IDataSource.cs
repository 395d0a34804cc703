/*
 * Contract for a connectable data source. It covers the connection lifecycle, a state-change
 * event, and families of query, procedure and instance-lookup overloads in both synchronous and
 * asynchronous forms. Each overload adds some combination of block size, cancellation token and
 * exception inspector to the base call. The source also offers row counting, segmented or
 * whole-table streaming reads, and a raw request/response call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Agent.DataCollectionService.Interface;
using MelneRio.Collector.Foundation.Apus;


namespace MelneRio.Collector;

/// <summary>
/// Inheriting IElementary gives every data source an object-keyed get/set indexer.
/// </summary>
public interface IDataSource : IElementary
{
    /// <summary>
    /// The logger is write-only, so the source receives it from outside and cannot hand it back.
    /// </summary>
    ILogEnvoy LogEnvoy { set; }
    /// <summary>
    /// Host is read-only, while User can be reassigned.
    /// </summary>
    Guid      Host     { get; }
    Guid      User     { get; set; }

    void  Connect();
    bool  IsConnected { get; }
    /// <summary>
    /// Raised with a state value from IDataCollectionService whenever the source's state changes.
    /// </summary>
    event EventHandler<IDataCollectionService.ServiceState> OnSourceStateChanged;
    void  Disconnect();
    Task  DisconnectAsync();
    Task  DisconnectAsync(CancellationToken cancellation);

    /// <summary>
    /// All query overloads return a non-generic IEnumerable. The inspector receives an exception
    /// and returns a bool, and how that bool is used is up to the implementation.
    /// </summary>
    IEnumerable              ExecQuery(object             query);
    IEnumerable              ExecQuery(object             query, Func<Exception, bool> inspector);
    IEnumerable              ExecQuery(object             query, CancellationToken     cancellation);
    IEnumerable              ExecQuery(object             query, CancellationToken     cancellation, Func<Exception, bool> inspector);
    IEnumerable              ExecQuery(object             query, int                   blockSize);
    IEnumerable              ExecQuery(object             query, int                   blockSize, Func<Exception, bool> inspector);
    IEnumerable              ExecQuery(object             query, int                   blockSize, CancellationToken cancellation);
    IEnumerable              ExecQuery(object             query, int                   blockSize, CancellationToken cancellation, Func<Exception, bool> inspector);

    /// <summary>
    /// The eight async overloads mirror the eight synchronous ExecQuery overloads one for one.
    /// </summary>
    Task<IEnumerable>        ExecQueryAsync(object        query);
    Task<IEnumerable>        ExecQueryAsync(object  query, Func<Exception, bool> inspector);
    Task<IEnumerable>        ExecQueryAsync(object query, CancellationToken cancellation);
    Task<IEnumerable>        ExecQueryAsync(object query, CancellationToken cancellation, Func<Exception, bool> inspector);
    Task<IEnumerable>        ExecQueryAsync(object query, int               blockSize);
    Task<IEnumerable>        ExecQueryAsync(object query, int               blockSize, Func<Exception, bool> inspector);
    Task<IEnumerable>        ExecQueryAsync(object query, int               blockSize, CancellationToken cancellation);

    Task<IEnumerable>        ExecQueryAsync(object             query, int               blockSize, CancellationToken cancellation,
                                            Func<Exception, bool> inspector);

    /// <summary>
    /// Procedure calls return a single object rather than a sequence, in four synchronous and four
    /// asynchronous forms.
    /// </summary>
    object   ExecProcedure(object       argument);
    object   ExecProcedure(object       argument, Func<Exception, bool>     inspector);
    object   ExecProcedure(object       argument, CancellationToken         cancellation);
    object   ExecProcedure(object       argument, CancellationToken         cancellation, Func<Exception, bool>     inspector);
    Task<object> ExecProcedureAsync(object argument);
    Task<object> ExecProcedureAsync(object argument, Func<Exception, bool>     inspector);
    Task<object> ExecProcedureAsync(object argument, CancellationToken         cancellation);
    Task<object> ExecProcedureAsync(object argument, CancellationToken         cancellation, Func<Exception, bool>     inspector);

    /// <summary>
    /// Looks up one instance by key, with the same four optional combinations of cancellation and
    /// inspector.
    /// </summary>
    object GetInstance(object        key);
    object GetInstance(object        key, Func<Exception, bool>     inspector);
    object GetInstance(object        key, CancellationToken         cancellation);
    object GetInstance(object        key, CancellationToken         cancellation, Func<Exception, bool>     inspector);

    Task<object> GetInstanceAsync(object        key);
    Task<object> GetInstanceAsync(object        key, Func<Exception, bool>     inspector);
    Task<object> GetInstanceAsync(object        key, CancellationToken         cancellation);
    Task<object> GetInstanceAsync(object        key, CancellationToken         cancellation, Func<Exception, bool> inspector);

    /// <summary>
    /// Counts rows of a table between 64-bit bounds. This is the only form, so callers must pass
    /// both a cancellation token and an inspector. Apart from the table and inspector, its shape
    /// matches IterationCount, so it can back a count handler.
    /// </summary>
    Task<int> ExecCountProcedure(string             table, long lower, long upper,
                            CancellationToken     cancellation, Func<Exception, bool> inspector);

    /// <summary>
    /// Streams Response items for the rows of a table between lower and upper on the named scale,
    /// restricted by filter. checkResult defaults to false.
    /// </summary>
    IAsyncEnumerable<Response> ExecQuerySegment(
                                                string                table, string           scale, long lower, long upper,
                                                string                filter, CancellationToken     cancellation,
                                                Func<Exception, bool> inspector, bool               checkResult = false);

    /// <summary>
    /// Like ExecQuerySegment but with no scale or bounds, so it streams the whole table under the
    /// filter.
    /// </summary>
    IAsyncEnumerable<Response> ExecQueryFull(string                table,        string filter,
                                             CancellationToken     cancellation, Func<Exception, bool> inspector, bool checkResult = false);

    /// <summary>
    /// Sends a requester message and awaits its response, using the fully qualified
    /// Cyleno.DM.Requester types.
    /// </summary>
    Task<Cyleno.DM.Requester.Response> GetResponse(Cyleno.DM.Requester.Message.Message message, CancellationToken cancellation,
                               Func<Exception, bool> inspector);
}

/// <summary>
/// Minimal object-keyed get/set indexer that IDataSource inherits.
/// </summary>
public interface IElementary
{
    object this[object id] { get; set; }
}
