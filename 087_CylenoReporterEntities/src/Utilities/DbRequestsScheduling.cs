/*
 * Limits how many EF Core contexts may hold an open database connection at once by intercepting
 * connection events. When a context opens a connection, OnConnectionOpen either records it in
 * _connectionTrackers or, if the limit is reached, queues it with a priority and makes the opening
 * call wait on an AsyncState. Closing, disposing and a failed open all go through
 * OnConnectionClose, which frees the slot and releases queued openers while room remains. Dispose
 * cancels a shared token so that every waiting opener throws instead of waiting forever.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Serilog;
using Cyleno.Reporter.Shared.AsyncExtensions;
using Cyleno.Reporter.Shared.Collections;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;

namespace Cyleno.Reporter.Entities.Utilities;

/// <summary>
/// Every handler casts eventData.Context to T, so the interceptor must only be registered on
/// contexts of type T.
/// </summary>
public class DbRequestsScheduling<T> : DbConnectionInterceptor
    where T : DbContext, IPriorityContext
{
    private static readonly ILogger Logger = LogProvider.GetLogger(null, null);

    /// <summary>
    /// This is the limit on tracked contexts, and also the scale from which the queue priorities
    /// are derived.
    /// </summary>
    private int _concurrency;
    /// <summary>
    /// Guards both _connectionTrackers and _priorityQueue; every read or change of either happens
    /// inside this lock.
    /// </summary>
    private readonly object _locker;
    /// <summary>
    /// Used only to number connections in log messages.
    /// </summary>
    private long _taskId;
    /// <summary>
    /// Holds 0 while live and 1 after Dispose, and is set atomically there.
    /// </summary>
    private int _disposed;

    private readonly CancellationTokenSource _disposeTokenSource;
    private readonly DecrementingPriorityQueue<ScheduledOperation> _priorityQueue;
    /// <summary>
    /// Holds one entry per PriorityContextId, with the log operation that is finished when that
    /// context's connection closes.
    /// </summary>
    private readonly Dictionary<Guid, LogOperation> _connectionTrackers;

    public DbRequestsScheduling(int maxConcurrency)
    {
        _concurrency = maxConcurrency;
        _locker = new object();
        _disposeTokenSource = new CancellationTokenSource();
        _priorityQueue = new DecrementingPriorityQueue<ScheduledOperation>();
        _connectionTrackers = new Dictionary<Guid, LogOperation>();
    }

    #region ConnectionInterceptor

    /// <summary>
    /// Returns null when the caller may open at once, or an unset AsyncState that the caller must
    /// wait on.
    /// </summary>
    public AsyncState OnConnectionOpen(T context)
    {
        // Maps the priority onto a number scaled by the limit. With _concurrency 8, Highest is 0,
        // High is 2, Medium is 4, Low is 24/4 = 6 and Lowest is 8.
        int priority = context.Priority switch
        {
            DbPriority.Highest => 0,
            DbPriority.High => _concurrency / 4,
            DbPriority.Medium => _concurrency / 2,
            DbPriority.Low => _concurrency * 3 / 4,
            DbPriority.Lowest => _concurrency,
            _ => throw new InvalidOperationException($"Unknown DbPriority value: {context.Priority}")
        };

        var taskId = Interlocked.Increment(ref _taskId);

        lock (_locker)
        {
            // Highest-priority contexts are never queued, so the tracked count can rise above
            // _concurrency; queued entries then wait until it falls back below the limit.
            if (_connectionTrackers.Count >= _concurrency && context.Priority != DbPriority.Highest)
            {
                var connectionOpenning = Logger.Operation(
                    nameof(ConnectionOpening), $"Connection {taskId} opening scheduled. Queue length: {_priorityQueue.Count}");

                var connectionState = new AsyncState(false);
                // The queued entry keeps the context id, the state to release and its log
                // operation, which later becomes the tracker entry.
                _priorityQueue.Enqueue(new ScheduledOperation(context.PriorityContextId, connectionState, connectionOpenning), priority);
                return connectionState;
            }

            var connectionOpen = Logger.Operation(
                nameof(ConnectionOpening), $"Connection {taskId} opening started. Current concurrent tasks: {_connectionTrackers.Count}");

            // A context that already holds a slot is not counted twice, and its new log operation
            // is closed at once.
            if (!_connectionTrackers.TryAdd(context.PriorityContextId, connectionOpen))
            {
                connectionOpen.FinishOperationText = "Connection already opened, no need to wait.";
                connectionOpen.Dispose();
            }

            return null;
        }
    }

    private void OnConnectionClose(T context)
    {
        lock (_locker)
        {
            // Remove finds nothing if OnConnectionClose has already run for this context, since
            // the closing, disposing and failure handlers all call it; in that case only the
            // queue-draining part runs.
            if (_connectionTrackers.Remove(context.PriorityContextId, out var connectionState))
            {
                connectionState.FinishOperationText = "Connection closed.";
                connectionState.Dispose();
            }

            ScheduledOperation queuedConnectionState = default;
            // Admits queued entries one at a time until the tracked count reaches the limit or the
            // queue is empty. Each admitted entry takes a slot before its waiter is released.
            while (_connectionTrackers.Count < _concurrency && _priorityQueue.TryDequeue(out queuedConnectionState))
            {
                var (connectionId, state, connectionOpening) = queuedConnectionState;

                connectionOpening.FinishOperationText = _connectionTrackers.TryAdd(connectionId, connectionOpening)
                    ? "Connection opening task started."
                    : "Connection already opened";

                // Wakes the thread or task that is waiting in ConnectionOpening or
                // ConnectionOpeningAsync.
                state.Set();
            }
        }
    }

    public override async ValueTask<InterceptionResult> ConnectionOpeningAsync(DbConnection connection,
        ConnectionEventData eventData, InterceptionResult result,
        CancellationToken cancel = new CancellationToken())
    {
        // New opens are refused once Dispose has run.
        if (_disposed == 1)
        {
            throw new ObjectDisposedException(nameof(DbRequestsScheduling<T>));
        }

        var asyncState = OnConnectionOpen((T)eventData.Context);

        if (asyncState is not null)
        {
            await asyncState.WaitAsync(_disposeTokenSource.Token);
            // This check makes a wake-up caused by Dispose end in an OperationCanceledException,
            // even if WaitAsync returns normally on cancellation.
            _disposeTokenSource.Token.ThrowIfCancellationRequested();
        }

        return result;
    }

    public override InterceptionResult ConnectionOpening(DbConnection connection, ConnectionEventData eventData,
        InterceptionResult result)
    {
        if (_disposed == 1)
        {
            throw new ObjectDisposedException(nameof(DbRequestsScheduling<T>));
        }

        var asyncState = OnConnectionOpen((T)eventData.Context);

        if (asyncState is not null)
        {
            // The synchronous path blocks the calling thread until a slot is freed or the
            // scheduler is disposed.
            asyncState.WaitAsync(_disposeTokenSource.Token).Wait();
            _disposeTokenSource.Token.ThrowIfCancellationRequested();
        }

        return result;
    }

    public override void ConnectionFailed(DbConnection connection, ConnectionErrorEventData eventData)
    {
        // A failed open still frees the slot it took, then throws the exception that
        // BaseSqlUiException.MakeException builds from the failure.
        OnConnectionClose((T)eventData.Context);
        throw BaseSqlUiException.MakeException(eventData.Exception, null);
    }

    public override async Task ConnectionFailedAsync(DbConnection connection, ConnectionErrorEventData eventData,
        CancellationToken cancellationToken = new CancellationToken())
    {
        OnConnectionClose((T)eventData.Context);
        throw BaseSqlUiException.MakeException(eventData.Exception, null);
    }

    public override InterceptionResult ConnectionClosing(DbConnection connection, ConnectionEventData eventData,
        InterceptionResult result)
    {
        OnConnectionClose((T)eventData.Context);
        return base.ConnectionClosing(connection, eventData, result);
    }

    public override ValueTask<InterceptionResult> ConnectionClosingAsync(DbConnection connection, ConnectionEventData eventData,
        InterceptionResult result)
    {
        OnConnectionClose((T)eventData.Context);
        return base.ConnectionClosingAsync(connection, eventData, result);
    }

    public override InterceptionResult ConnectionDisposing(DbConnection connection, ConnectionEventData eventData,
        InterceptionResult result)
    {
        OnConnectionClose((T)eventData.Context);
        return base.ConnectionDisposing(connection, eventData, result);
    }

    public override ValueTask<InterceptionResult> ConnectionDisposingAsync(DbConnection connection, ConnectionEventData eventData,
        InterceptionResult result)
    {
        OnConnectionClose((T)eventData.Context);
        return base.ConnectionDisposingAsync(connection, eventData, result);
    }
    #endregion

    public void Dispose()
    {
        // CompareExchange lets only the first call cancel and dispose the token source.
        if (Interlocked.CompareExchange(ref _disposed, 1, 0) != 0)
        {
            return;
        }

        _disposeTokenSource.Cancel();
        _disposeTokenSource.Dispose();
    }

    /// <summary>
    /// This is the queue entry, which OnConnectionClose deconstructs positionally.
    /// </summary>
    private record ScheduledOperation(Guid ConnectionId, AsyncState AsyncState, LogOperation LogOperation);
}
