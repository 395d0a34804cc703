/*
 * Wraps a named method so it can be run either blocking or as a tracked asynchronous call.
 * Subclasses supply the argument declaration and the asynchronous Call. The declaration is read
 * lazily on first use, and input arguments are kept by name in one shared dictionary. Set and Get
 * edit that dictionary, and both the blocking path and MethodCall pass its current values to Call.
 */
using System.Collections;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using MelneRio.Enums;
using MelneRio.Net;

namespace MelneRio.Collector.Foundation.Facade.Items;

public abstract class MethodItem :
    MemberMethodPrototypeItem,
    IFieldMethod
{
    /// <summary>
    /// Holds only input arguments and is shared by every invocation and every MethodCall of this
    /// item, so values set before one call remain for the next.
    /// </summary>
    protected readonly ConcurrentDictionary<string, IFieldMethodArgument> _arguments = new();
    private int _argumentsInited;

    protected MethodItem(string name) => Name = name;

    protected abstract IMethodArgumentPrototype[] Declaration();

    /// <summary>
    /// Receives the input arguments in dictionary enumeration order, which ConcurrentDictionary
    /// does not tie to declaration order.
    /// </summary>
    protected abstract Task<IFieldMethodResult?> Call(IFieldMethodArgument[] arguments, CancellationToken cancellationToken);

    private void InitArguments()
    {
        // Exchange makes the declaration run once even under concurrent callers, but a second
        // caller can return before the first has finished filling the dictionary.
        if (Interlocked.Exchange(ref _argumentsInited, 1) == 0)
        {
            // Every declared argument becomes a child item, but only IsIn arguments get a settable
            // entry, so Set and Get cannot reach output-only names.
            foreach (var arg in Declaration())
            {
                AddItem(arg);
                if (arg.IsIn)
                    _arguments[arg.Name] = MethodArgumentItem.FromPrototype(arg);
            }
        }
    }

    private object? SyncCall(CancellationToken cancellationToken)
    {
        InitArguments();
        try
        {
            var result = Call(_arguments.Values.ToArray(), cancellationToken).Result;
            // Take(2) stops after two items: a result holding one argument with Value 5 returns 5,
            // while null or a result with zero or several arguments is returned unchanged.
            if (result is not null && result.Cast<IFieldMethodArgument>().Take(2).Count() == 1)
                return result.Cast<IFieldMethodArgument>().First().Value;
            return result;
        }
        catch (AggregateException e)
        {
            // Blocking on Result wraps failures in AggregateException; rethrowing the first inner
            // exception lets callers catch the type Call actually threw.
            throw e.InnerExceptions.First();
        }
    }

    #region IFieldMethod

    object? IFieldMethod.InvokeEx(object? option)
    {
        // An int is a timeout in milliseconds, a ulong is converted to a native-sized value for
        // NativeCancellationTokenAdapter, a token is used directly, and null or any other type
        // fails with INVALIDARG.
        switch (option)
        {
            case int timeout:
            {
                using var source = new CancellationTokenSource(timeout);
                return SyncCall(source.Token);
            }
            case ulong ext:
            {
                using var source = new NativeCancellationTokenAdapter((nint)ext);
                return SyncCall(source.Token);
            }
            case CancellationToken token:
                return SyncCall(token);
            default:
                throw new HResultException("Invalid option", HResult.INVALIDARG);
        }
    }

    object? IFieldMethod.Invoke()
        => SyncCall(CancellationToken.None);

    /// <summary>
    /// The option is ignored; each call returns a fresh single-use MethodCall that shares this
    /// item's argument values.
    /// </summary>
    IMethodCall IFieldMethod.CreateCall(object? option)
        => new MethodCall(this);

    void IFieldMethod.Set(string name, object? value)
    {
        InitArguments();
        // An unknown or output-only name makes the indexer throw KeyNotFoundException, unlike Get,
        // which reports ELEMENTNOTFOUND.
        _arguments[name].Value = value;
    }

    object? IFieldMethod.Get(string name)
    {
        InitArguments();
        if (!_arguments.TryGetValue(name, out var value))
            throw new HResultException($"Argument[{name}] not found", HResult.ELEMENTNOTFOUND);
        return value.Value;
    }

    /// <summary>
    /// Stores null rather than any declared default, and goes through Set, so unknown names throw
    /// the same way.
    /// </summary>
    void IFieldMethod.Reset(string name)
        => ((IFieldMethod)this).Set(name, null);

    #endregion

    #region Enumerator

    /// <summary>
    /// Each enumerator entry point loads the declaration first so the items added by AddItem exist
    /// before enumeration.
    /// </summary>
    IEnumerator IMemberMethodPrototype.GetEnumerator()
    {
        InitArguments();
        return GetEnumerator();
    }

    IEnumerator IFieldMethod.GetEnumerator()
    {
        InitArguments();
        return GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        InitArguments();
        return GetEnumerator();
    }

    #endregion

    /// <summary>
    /// Tracks one asynchronous invocation: Execute starts Call without waiting, Cancel signals its
    /// token, and the continuation stores the task and raises the outcome event before the final
    /// state change.
    /// </summary>
    [ComSourceInterfaces(typeof(IMethodCallEvents))]
    private class MethodCall : IMethodCall
    {
        private readonly MethodItem _method;
        private CancellationTokenSource? _tokenSource;
        private EMethodCallState _callState;
        private Task<IFieldMethodResult?>? _callResult;

        public MethodCall(MethodItem method)
            => _method = method;

        public event EventHandler? Events;

        public EMethodCallState State
        {
            get => _callState;
            // The event fires before the field changes, so a handler reading State still sees the
            // previous value.
            private set
            {
                Events?.Invoke(this, new MethodCallEventState
                {
                    NewState = value, PreviousState = _callState
                });
                _callState = value;
            }
        }

        void IMethodCall.Execute()
        {
            // Execute moves the state to Active at once, so a second Execute throws
            // INVALID_OPERATION.
            if (State != EMethodCallState.Ready)
                throw new HResultException("Method already called", HResult.INVALID_OPERATION);

            State = EMethodCallState.Active;
            Events?.Invoke(this, new MethodCallEventBegin());

            _tokenSource = new CancellationTokenSource();
            _method.InitArguments();
            _method.Call(_method._arguments.Values.ToArray(), _tokenSource.Token)
                .ContinueWith(result =>
                              {
                                  _callResult = result;
                                  // A canceled task ends in the failed state, while a faulted task
                                  // still ends in Completed after its Failure event.
                                  if (result.IsCanceled)
                                  {
                                      Events?.Invoke(this, new MethodCallEventCancellation());
                                      State = EMethodCallState.MethodCallStateFailed;
                                      return;
                                  }

                                  if (result.IsFaulted)
                                  {
                                      // A fault counts as cancellation only when Cancel was
                                      // requested on this call's token.
                                      var cancellation = _tokenSource.IsCancellationRequested;
                                      var failureType = cancellation ? EMethodCallFailureType.MethodCallFailureTypeCancel : EMethodCallFailureType.MethodCallFailureTypeRuntimeError;
                                      Events?.Invoke(this, new MethodCallEventFailure
                                      {
                                          FailureType = failureType
                                      });
                                  }
                                  else
                                      Events?.Invoke(this, new MethodCallEventCompletion { Result = result.Result! });

                                  State = EMethodCallState.Completed;
                              });
        }

        /// <summary>
        /// Before Execute there is no source, so Cancel does nothing.
        /// </summary>
        void IMethodCall.Cancel()
            => _tokenSource?.Cancel();

        /// <summary>
        /// Throws until the continuation stores the task; afterwards a faulted or canceled task
        /// rethrows AggregateException through Result, and a null result also throws here.
        /// </summary>
        object IMethodCall.Result => _callResult?.Result ?? throw new HResultException("Method is not completed", HResult.INVALID_OPERATION);

        private class MethodCallEventState : EventArgs, IMethodCallEventState
        {
            public EMethodCallState NewState { get; init; }
            public EMethodCallState PreviousState { get; init; }
            EMethodCallEventType IMethodCallEvent.EventType => EMethodCallEventType.State;
        }

        private class MethodCallEventBegin : EventArgs, IMethodCallEventBegin
        {
            EMethodCallEventType IMethodCallEvent.EventType => EMethodCallEventType.Begin;
        }

        private class MethodCallEventFailure : EventArgs, IMethodCallEventFailure
        {
            public EMethodCallFailureType FailureType { get; init; }
            EMethodCallEventType IMethodCallEvent.EventType => EMethodCallEventType.Failure;

            void IMethodCallEventFailure.CeaseExecution()
            {
            }
        }

        private class MethodCallEventCompletion : EventArgs, IMethodCallEventCompletion
        {
            public object Result { get; init; } = null!;
            EMethodCallEventType IMethodCallEvent.EventType => EMethodCallEventType.Completion;
        }

        private class MethodCallEventCancellation : EventArgs, IMethodCallEventCancellation
        {
            EMethodCallEventType IMethodCallEvent.EventType => EMethodCallEventType.Cancellation;
        }
    }
}
