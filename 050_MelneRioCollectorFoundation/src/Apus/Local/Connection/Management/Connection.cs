/*
 * Runs management queries, method calls and single-object fetches over one ManagementScope, and
 * reports them as channel events and Outcome values. Each of the three operations starts a task on
 * the collector's scheduler and times the work. It raises events whose listener exceptions are
 * swallowed, and lets a listener cease a failure so that it becomes a cancellation. The result
 * maps to Success, Cancel or Fail, and calls and gets each treat one ManagementException code as
 * Success. Failures go to the 'Connections' log as trees built by parsing the query text or object
 * path with the nested pars.Path types. Connect restores a clone of the scope's options taken at
 * construction, disconnect replaces them with defaults, and both record the result in State.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Foundation.Apus.Local.Log;


namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management
{
    /// <summary>
    /// Binds one numbered connection to a management scope and exposes it as an IChannel. State and
    /// RaiseChannelEvent come from BaseConnection, while this class supplies connect, disconnect
    /// and the query, call and get operations.
    /// </summary>
    internal class
    Connection
:
    BaseConnection
,   IChannel
    {
        /// <summary>
        /// Owning collector, read in the constructor for its scheduler and for the inventory that
        /// holds the log manager.
        /// </summary>
        private readonly Collector
            _Collector
            ;

        /// <summary>
        /// The dispenser seen through its service interface; the same cast value is handed to the
        /// base constructor and used here only to build the connection name.
        /// </summary>
        private readonly Foundation.Apus.Connection.IDispenserService
            _Dispenser
            ;

        /// <summary>
        /// Identifier returned by Id and fed to the dispenser to build _Name.
        /// </summary>
        private readonly ulong
            _Id
            ;

        /// <summary>
        /// Connection name placed in front of every failure log header, as in the name followed by
        /// ': QUERY', ': CALL' or ': GET'.
        /// </summary>
        private readonly string
            _Name
            ;

        /// <summary>
        /// Scheduler taken from the collector; every task and continuation started here runs on it,
        /// connect and disconnect included.
        /// </summary>
        private readonly TaskScheduler
            _Scheduler
            ;

        /// <summary>
        /// The 'Connections' log from the collector's log manager; all three failure loggers write
        /// their warnings to it.
        /// </summary>
        private readonly Foundation.Apus.Local.Log.Log
            _Log
            ;

        /// <summary>
        /// Scope that every searcher and object is bound to. The reference is never replaced in
        /// this class; only its Options are swapped by connect and disconnect.
        /// </summary>
        private ManagementScope
            _Scope
            ;

        /// <summary>
        /// Clone of the scope's options taken at construction. Connect reinstalls it, because
        /// disconnect replaces the scope's options with a fresh default set.
        /// </summary>
        private readonly System.Management.ConnectionOptions
            _scopeOptions
            ;

        /// <summary>
        /// Stores the collaborators and derives the name, scheduler, option clone and log. The
        /// assignments run in order because later ones read earlier fields: _Name needs _Dispenser
        /// and _Id, and the clone needs _Scope, so reordering them would read unset fields.
        /// </summary>
        internal Connection
        (       Collector
                    collector,
                Foundation.Apus.Connection.Dispenser
                    dispenser,
                ulong
                    id,
                ManagementScope
                    scope
        )
                :
        base
        (   (dispenser) as Foundation.Apus.Connection.IDispenserService
        )
        {
            _Collector
            =   collector

            ;   _Dispenser
            =   (dispenser) as Foundation.Apus.Connection.IDispenserService

            ;   _Id
            =   id

            ;   _Name
            =   _Dispenser.CreateConnectionName
                ( _Id
                )

            ;   _Scheduler
            =   _Collector.Scheduler

            ;   _Scope
            =   scope

            ;   _scopeOptions
            =   (System.Management.ConnectionOptions)
                _Scope.Options.Clone
                ()

            ;   var manager
                =   _Collector.Inventory.GetSync
                    <   LogManager
                    >   ("Log.Manager")

            ;   _Log
            =   manager.Get
                ("Connections")
            ;
        }   

        /// <inheritdoc/>
        public override ulong
        Id
        =>  _Id
        ;

        /// <inheritdoc/>
        protected override Task
        DoConnect
        (       CancellationToken
                    cancellation
        )
        =>  Task
            .Factory.StartNew
            (   ()      =>
                {
                    // Every exception inside is turned into a State value, so the task completes
                    // normally whether or not the scope connected. Because the token goes to
                    // StartNew, a token cancelled before the scheduler starts the work cancels the
                    // task without touching State.
                    try
                    {
                        // Connecting is published before any work, so observers see it for as long
                        // as Connect blocks.
                        State
                        =   Foundation.Apus.Connection.ChannelConnectionState.Connecting;

                        // Reinstalling the saved clone undoes the default options put in by
                        // DoDisconnect, so a reconnect uses the same settings as the first
                        // connect. Connected is set only after Connect returns without throwing.
                        _Scope.Options
                        =   _scopeOptions
                        ;   _Scope.Connect
                            ()
                        ;   State
                        =   Foundation.Apus.Connection.ChannelConnectionState.Connected
                        ;
                    }
                    catch
                    (   ManagementException
                                e
                    )
                    when
                    (   (int) e.ErrorCode
                        ==  -2147217405
                    )
                    {
                        // One specific ManagementException error code is treated as access denied.
                        // ManagementException with any other code falls through to the general
                        // catch and marks the scope Unavailable.
                        State
                        =   Foundation.Apus.Connection.ChannelConnectionState.AccessDenied
                        ;
                    }
                    catch
                    (   UnauthorizedAccessException
                                _
                    )
                    {
                        // UnauthorizedAccessException maps to the same AccessDenied state as the
                        // filtered error code.
                        State
                        =   Foundation.Apus.Connection.ChannelConnectionState.AccessDenied
                        ;
                    }
                    catch
                    {
                        // Any other exception ends as Unavailable and is not rethrown, so the
                        // caller learns of the failure only through State.
                        State
                        =   Foundation.Apus.Connection.ChannelConnectionState.Unavailable
                        ;
                    }
                }
            ,   cancellation
            ,   default
            ,   _Scheduler
            )
            ;

        /// <inheritdoc/>
        protected override Task
        DoDisconnect
        (       CancellationToken
                    cancellation
        )
        =>  Task
            .Factory.StartNew
            (   ()      =>
                {
                    // Nothing on the scope is closed here. A fresh default ConnectionOptions is
                    // installed, which drops the settings that DoConnect later restores from the
                    // clone.
                    _Scope.Options
                    =   new System.Management.ConnectionOptions
                        ()
                    ;

                    // Disconnected is set right after the swap, with no catch around either step.
                    State
                    =   Foundation.Apus.Connection.ChannelConnectionState.Disconnected
                    ;
                }
            ,   cancellation
            ,   default
            ,   _Scheduler
            )
            ;

        /// <inheritdoc/>
        Task<Foundation.Apus.Outcome>
        IChannel.Query
        (       string
                    query
        ,       EnumerationOptionsSet
                    options
        ,       CancellationToken
                    cancellation
        )
        {
            // Three chained tasks. The body gets no token, so it always starts and checks
            // cancellation itself. The middle continuation carries the caller's token and is
            // canceled instead of run if that token fires first, even after the body finished. The
            // last has no token, always runs, and turns a canceled predecessor into Cancel; a
            // canceled task's Exception is null, so that outcome carries null.
            return
                Task
                .Factory.StartNew
                (   ()      =>
                    {
                        // Outcome of the query body. It is assigned on success, on a logged
                        // failure, or on cancellation.
                        Foundation.Apus.Outcome
                        result
                        ;

                        // Measures the whole attempt, from building the searcher to the end of
                        // enumeration or failure; this is the duration written to the failure log.
                        var Timer
                            =   Stopwatch
                                .StartNew
                                ()
                            ;

                        // The outer level turns any exception into an outcome, the middle level
                        // only stops the timer, and the inner level raises the failure event and
                        // lets listeners cease it.
                        try
                        {
                            // The finally below runs after the inner catch has raised its failure
                            // event, so the logged time includes the time spent in failure
                            // listeners.
                            try
                            {
                                // The searcher pairs the shared scope with the query text and the
                                // options converted from the set; it is disposed on leaving this
                                // block, after the results and the enumerator.
                                try
                                {
                                    using
                                    (   var searcher
                                        =   new ManagementObjectSearcher
                                            (   _Scope
                                            ,   new ObjectQuery
                                                (   query
                                                )
                                            ,   ToEnumerationOptions
                                                (   options
                                                )
                                            )
                                    )
                                    {
                                        // Zero-based count of objects already delivered; each
                                        // portion reports Index + 1, so the third object is sent
                                        // as 3.
                                        uint
                                        Index
                                        =   0
                                        ;

                                        using
                                        (   var results
                                            =   Execute
                                                (   searcher
                                                )
                                        )
                                        using
                                        (   var enumerator
                                            =   results.GetEnumerator
                                                ()
                                        )
                                        {
                                            // Runs until next reports the end, or until an
                                            // exception or cancellation leaves the loop.
                                            for(;;)
                                            {
                                                // next returns false only when the enumerator is
                                                // exhausted; duration is the time that one MoveNext
                                                // took, not the time since the query started.
                                                if
                                                (   !
                                                    next
                                                    (       enumerator
                                                    ,   out var @object
                                                    ,   out var duration
                                                    )
                                                )
                                                {
                                                    break
                                                    ;
                                                }

                                                // Each object goes out as its own portion event with
                                                // its ordinal and its fetch time. It is then handed
                                                // to Enhancer.SafeDispose before the next fetch, so
                                                // no object is kept past its own event.
                                                Raise
                                                (   Foundation.Apus.Connection.ChannelEventPortion
                                                    .Create
                                                    (   @object
                                                    ,   0
                                                    ,   Index + 1
                                                    ,   duration
                                                    )
                                                )
                                                ;   Enhancer
                                                    .SafeDispose
                                                    (   @object
                                                    )
                                                ;

                                                // Cancellation is checked only after an object has
                                                // been delivered. The OperationCanceledException it
                                                // throws is caught by the inner catch, so listeners
                                                // get a failure event for it before the query
                                                // resolves to Cancel.
                                                cancellation
                                                .ThrowIfCancellationRequested
                                                ()
                                                ;

                                                // Incremented after the check, so when cancellation
                                                // stops the loop, Index + 1 objects have been
                                                // delivered.
                                                ++Index
                                                ;
                                            }
                                        }
                                    }
                                }
                                catch
                                (   Exception
                                            e
                                )
                                {
                                    // A failure event is raised first. If a listener marks it
                                    // ceased, the error is rethrown as OperationCanceledException.
                                    // The outer filter then skips logging and returning Fail, and
                                    // the query resolves to Cancel. Otherwise the original exception
                                    // is rethrown with its stack intact.
                                    if
                                    (   !Raise
                                        (   Foundation.Apus.Connection.ChannelEventFailure
                                            .Create
                                            (   e
                                            )
                                        )
                                        .IsCeased
                                    )
                                    {
                                        throw
                                            ;
                                    }

                                    throw
                                        new OperationCanceledException
                                        (   "Ceased"
                                        ,   e
                                        )
                                        ;
                                }
                            }
                            finally
                            {
                                // Stopped here so that Timer.Elapsed is fixed before LogFailure
                                // reads it in the outer catch.
                                Timer.Stop
                                    ()
                                ;
                            }

                            // Reached only when enumeration ended without throwing.
                            result
                            =   Success
                                ()
                            ;
                        }
                        catch
                        (   OperationCanceledException
                                    e
                        )
                        {
                            // Catches both a cancellation thrown in the loop and the wrapper
                            // thrown when a listener ceased the failure; neither is logged.
                            result
                            =   Cancel
                                (   e
                                )
                            ;
                        }
                        catch
                        (   Exception
                                    e
                        )
                        when
                            (e is not OperationCanceledException)
                        {
                            // Logged before the Fail outcome is built, using the time frozen by
                            // the finally.
                            LogFailure
                            (   e
                            ,   Timer.Elapsed
                            )
                            ;

                            result
                            =   Fail
                                (   e
                                )
                            ;
                        }

                        return
                            result
                            ;
                    }
                ,   default
                ,   default
                ,   _Scheduler
                )
                .ContinueWith
                (   outcome
                =>  outcome.Result
                ,   cancellation
                ,   default
                ,   _Scheduler
                )
                .ContinueWith
                (   cancel  =>
                    cancel.IsCanceled
                    ?   Cancel
                        (   cancel.Exception
                        )
                    :   cancel.Result
                ,   default
                ,   default
                ,   _Scheduler
                )
                ;

            // Raises an event through the base class and returns the same event, so callers can
            // read flags such as IsCeased that listeners may have set. Listener exceptions are
            // swallowed, so a throwing handler never changes the outcome.
            E
            Raise<E>
            (       E
                        @event
            )
            where   E
                    :   Foundation.Apus.Connection.ChannelEvent
            {
                try
                {
                    RaiseChannelEvent
                    (   @event
                    );
                }
                catch (Exception) {}

                return @event;
            }

            // Runs the searcher and raises one request event carrying the success flag and the
            // elapsed time, whether Get returns or throws. An exception still propagates to the
            // query's inner catch after that event.
            ManagementObjectCollection
            Execute
            (       ManagementObjectSearcher
                        searcher
            )
            {
                ManagementObjectCollection
                results
                ;

                var timer
                    =   Stopwatch.StartNew
                        ()
                ;

                var succeeded
                    =   false
                ;

                try
                {
                    results
                    =   searcher
                        .Get
                        ()
                    ;

                    // Set only after Get returns, so the finally reports false for any exception.
                    succeeded
                    =   true
                    ;
                }
                finally
                {
                    timer.Stop
                        ()
                    ;

                    Raise
                    (   Foundation.Apus.Connection.ChannelEventRequest
                        .Create
                        (   succeeded
                        ,   timer.Elapsed
                        )
                    );
                }

                // Reached only on success, which is why results is definitely assigned here.
                return results;
            }

            // Writes a warning laid out as a tree: the header, the elapsed time, the query broken
            // down by its form, then the exception type and message. A query in none of the three
            // recognized forms gets only the 'Query:' heading.
            void
            LogFailure
            (       Exception
                        exception
            ,       TimeSpan
                        duration
            )
            {
                var body
                    =   _Log.Warn
                        ()
                        .Header
                        (   _Name + ": QUERY"
                        ,   "Failed"
                        )
                        .Line
                        (   "Time consumed"
                        ,   duration
                        )
                        .Line
                        (   "Query:"
                        )
                    ;

                // The prefix match ignores case, so 'SELECT ' and 'select ' both take this branch.
                if
                (   query.StartsWith
                    (   "select "
                    ,   StringComparison.InvariantCultureIgnoreCase
                    )
                )
                {
                    body
                    =   body.Line
                        (   "  SELECT"
                        );

                    // Splitting on the keywords with surrounding whitespace, and ignoring case, yields
                    // selection, target and optional filter. For example, "select Name from Cls
                    // where X=1" gives ["Name", "Cls", "X=1"]. The leading "select " leaves an
                    // empty first piece, which is removed.
                    var parts
                        =   Regex.Split
                            (   query
                            ,   @"select\s+|\s+from\s+|\s+where\s+"
                            ,   RegexOptions.IgnoreCase
                            )
                            .Where
                            (   part
                            =>  part.Length > 0
                            )
                            .ToArray
                            ()
                        ;

                    // A '*' selection is shown as 'All members'. The target gets the closing glyph
                    // when there are exactly two parts, since no filter line follows then.
                    body
                    =   body
                        .Line
                        (   "  ├─ Selection:"
                        ,   parts[0] == "*"
                            ?   "All members"
                            :   parts[0]
                        )
                        .Line
                        (   "  " + (parts.Length == 2 ? "└" : "├") + "─ Target:"
                        ,   parts[1].Trim
                            ()
                        );

                    // A third part exists only when a where clause was present, and it is shown as
                    // the filter.
                    if
                    (   parts.Length > 2
                    )
                    {
                        body
                        =   body.Line
                            (   "  └─ Filter:"
                            ,   parts[2]
                            );
                    }
                }
                else
                if
                (   query.StartsWith
                    (   "references of "
                    ,   StringComparison.InvariantCultureIgnoreCase
                    )
                )
                {
                    // REFERENCES OF queries name an object path, possibly in braces, plus an
                    // optional where clause.
                    body
                    =   body.Line
                        (   "  REFERENCES OF"
                        );

                    // The separator list holds two spellings of each keyword, with these exact
                    // spaces. The leading prefix leaves an empty piece that RemoveEmptyEntries
                    // drops, so 'references of {Cls.Id=1} where ResultClass=X' gives
                    // ['{Cls.Id=1}', 'ResultClass=X'].
                    var parts
                        =   query.Split
                            (   new[] { "references of ", "References of ", " where ", " Where " }
                            ,   StringSplitOptions.RemoveEmptyEntries
                            )
                        ;

                    // The Target line closes the tree when there is no filter part.
                    body
                    =   body.Line
                        (   "  " + (parts.Length == 1 ? "└" : "├") + "─ Target"
                        );

                    // Braces are trimmed from both ends before parsing, so '{Cls.Id=1}' becomes
                    // 'Cls.Id=1', which Path.Create reads as an instance of Cls with key Id = 1.
                    var location
                        =   pars.Path.Create
                            (   parts[0].Trim
                                (   '{', '}'
                                )
                            )
                        ;

                    // A plain class path parses as Static, matches neither test here, and leaves
                    // only the Target line.
                    if
                    (   location
                        is  pars.Path.Singleton
                    )
                    {
                        body
                        =   body.Line
                            (   "  │  └─ Class"
                            ,   location.Class
                            );
                    }
                    else
                    if
                    (   location
                        is  pars.Path.Instance
                            Instance
                    )
                    {
                        body
                        =   body
                            .Line
                            (   "  │  └─ Class"
                            ,   location.Class
                            )
                            .Line
                            (   "  │     └─ Path"
                            );

                        // Each key pair becomes one line, and the last gets the closing glyph by
                        // comparing its index with Count - 1. Aggregate starts from body and
                        // applies one Line call per pair; a null value prints as empty text.
                        Instance
                        .Key
                        .Select
                        (   (pair, index)
                        =>  new
                            {   pair.Key
                            ,   pair.Value
                            ,   Last
                                =   index
                                    ==  Instance.Key.Count - 1
                            }
                        )
                        .Aggregate
                        (   body
                        ,   (   node
                            ,   part
                            )
                        =>  node
                            .Line
                            (   $"  │        {(part.Last ? '└' : '├')}─ '{part.Key}'"
                            ,   part.Value ?? ""
                            )
                        );
                    }

                    // parts[1] is the text after the first where separator.
                    if
                    (   parts.Length > 1
                    )
                    {
                        body
                        =   body.Line
                            (   "  └─ Filter:"
                            ,   parts[1]
                            );
                    }
                }
                else
                if
                (   query.StartsWith
                    (   "associators of "
                    ,   StringComparison.InvariantCultureIgnoreCase
                    )
                )
                {
                    // Handled exactly like REFERENCES OF, with ASSOCIATORS OF in the heading and
                    // in the separator list.
                    body
                    =   body.Line
                        (   "  ASSOCIATORS OF"
                        );

                    var parts
                        =   query.Split
                            (   new[] { "associators of ", "Associators of ", " where ", " Where " }
                            ,   StringSplitOptions.RemoveEmptyEntries
                            )
                        ;

                    body
                    =   body.Line
                        (   "  " + (parts.Length == 1 ? "└" : "├") + "─ Target"
                        );

                    // Same brace trimming and path parsing as the references branch, so the same
                    // Singleton, Instance or Static cases apply.
                    var location
                        =   pars.Path.Create
                            (   parts[0].Trim
                                (   '{', '}'
                                )
                            )
                        ;

                    if
                    (   location
                        is  pars.Path.Singleton
                    )
                    {
                        body
                        =   body.Line
                            (   "  │  └─ Class"
                            ,   location.Class
                            );
                    }
                    else
                    if
                    (   location
                        is  pars.Path.Instance
                            Instance
                    )
                    {
                        body
                        =   body
                            .Line
                            (   "  │  └─ Class"
                            ,   location.Class
                            )
                            .Line
                            (   "  │     └─ Path"
                            );

                        Instance
                        .Key
                        .Select
                        (   (pair, index)
                        =>  new
                            {   pair.Key
                            ,   pair.Value
                            ,   Last
                                =   index
                                    ==  Instance.Key.Count - 1
                            }
                        )
                        .Aggregate
                        (   body
                        ,   (   node
                            ,   part
                            )
                        =>  node
                            .Line
                            (   $"  │        {(part.Last ? '└' : '├')}─ '{part.Key}'"
                            ,   part.Value ?? ""
                            )
                        );
                    }

                    if
                    (   parts.Length > 1
                    )
                    {
                        body
                        =   body.Line
                            (   "  └─ Filter:"
                            ,   parts[1]
                            );
                    }
                }

                // Every form ends with the exception's runtime type and its quoted message, and
                // then Commit is called on the builder.
                body
                .Line
                (   "Exception:"
                )
                .Line
                (   "├─ Type",    exception.GetType().ToString()
                )
                .Line
                (   "└─ Message", "'" + exception.Message + "'"
                )
                .Commit
                ();
            }

            // Advances the enumerator once and reports how long that step took. It returns true
            // with the current object, or false with a null object at the end; the timer is
            // stopped in the finally even when MoveNext throws.
            static bool
            next
            (       ManagementObjectCollection.ManagementObjectEnumerator
                        enumerator
            ,   out ManagementBaseObject?
                        @object
            ,   out TimeSpan
                        span
            )
            {
                var result
                    =   true
                ;

                var timer
                    =   Stopwatch.StartNew
                        ()
                ;

                try
                {
                    if
                    (   enumerator.MoveNext
                        ()
                    )
                    {
                        @object
                        =   enumerator.Current
                        ;
                    }
                    else
                    {
                        @object
                        =   default
                        ;

                        result
                        =   false
                        ;
                    }
                }
                finally
                {
                    timer.Stop
                        ()
                    ;

                    span
                    =   timer.Elapsed
                    ;
                }

                return result;
            }

            // Copies only the settings marked as specified onto a new EnumerationOptions, so each
            // unspecified setting keeps the library default.
            static
            EnumerationOptions
            ToEnumerationOptions
            (       EnumerationOptionsSet
                        set
            )
            {   var result
                    =   new EnumerationOptions
                        ()
                ;

                if
                (   set.Context.IsSpecified
                )
                {
                    result.Context
                    =   set.Context.Value
                    ;
                }

                if
                (   set.Timeout.IsSpecified
                )
                {
                    result.Timeout
                    =   set.Timeout.Value
                    ;
                }

                if
                (   set.ReturnImmediately.IsSpecified
                )
                {
                    result.ReturnImmediately
                    =   set.ReturnImmediately.Value
                    ;
                }

                if
                (   set.BlockSize.IsSpecified
                )
                {
                    result.BlockSize
                    =   set.BlockSize.Value
                    ;
                }

                if
                (   set.Rewindable.IsSpecified
                )
                {
                    result.Rewindable
                    =   set.Rewindable.Value
                    ;
                }

                if
                (   set.UseAmendedQualifiers.IsSpecified
                )
                {
                    result.UseAmendedQualifiers
                    =   set.UseAmendedQualifiers.Value
                    ;
                }

                if
                (   set.EnsureLocatable.IsSpecified
                )
                {
                    result.EnsureLocatable
                    =   set.EnsureLocatable.Value
                    ;
                }

                if
                (   set.PrototypeOnly.IsSpecified
                )
                {
                    result.PrototypeOnly
                    =   set.PrototypeOnly.Value
                    ;
                }

                if
                (   set.DirectRead.IsSpecified
                )
                {
                    result.DirectRead
                    =   set.DirectRead.Value
                    ;
                }

                if
                (   set.EnumerateDeep.IsSpecified
                )
                {
                    result.EnumerateDeep
                    =   set.EnumerateDeep.Value
                    ;
                }

                return result;
            }    

            // Outcome factory for a finished query, with no exception attached.
            static Foundation.Apus.Outcome
            Success
            (
            )
            =>  new Foundation.Apus.Local.Outcome
                (   OutcomeKind.Success
                );

            // Takes a nullable exception because the final continuation passes the Exception of a
            // canceled task, which is null.
            static Foundation.Apus.Outcome
            Cancel
            (       Exception?
                    exception
            )
            =>  new Foundation.Apus.Local.Outcome
                (   OutcomeKind.Cancel
                ,   exception
                );

            static Foundation.Apus.Outcome
            Fail
            (       Exception
                    exception
            )
            =>  new Foundation.Apus.Local.Outcome
                (   OutcomeKind.Fail
                ,   exception
                );
        }

        /// <inheritdoc/>
        Task<Foundation.Apus.Outcome>
        IChannel.Call
        (       string
                    path
        ,       string
                    method
        ,       Dictionary<string, object>
            ?       input
        ,       InvocationOptionsSet
                    options
        ,       CancellationToken
                    cancellation
        )
        {
            // Chained like the query. The body starts without a token and checks it once before
            // any work, the middle continuation carries the caller's token, and the last one turns
            // a canceled predecessor into Cancel and disposes that predecessor task through using.
            return
                Task
                .Factory.StartNew
                (   ()      =>
                    {
                        Foundation.Apus.Outcome
                        result
                        ;

                        // The object, input and output parameters are declared outside the try
                        // nest so that the outer finally can dispose whichever of them were
                        // created.
                        ManagementObject?
                        _Object         =   null
                        ;

                        ManagementBaseObject?
                        _InParameters   =   null
                        ;

                        ManagementBaseObject?
                        _OutParameters  =   null
                        ;

                        // Covers the lookup, parameter preparation, invocation and event raising;
                        // this is the duration logged on failure.
                        var Timer
                            =   Stopwatch
                                .StartNew
                                ()
                            ;

                        try
                        {   
                            try
                            {   
                                try
                                {
                                    // Checked once before any management work; once the object
                                    // lookup has begun, the body no longer observes the token.
                                    cancellation
                                    .ThrowIfCancellationRequested
                                    ()
                                    ;

                                    // The path is resolved first because the method's input
                                    // parameters are read from that object.
                                    _Object
                                    =   GetObject
                                        (   new ManagementPath
                                            (   path
                                            )
                                        )
                                    ;   _InParameters
                                    =   GetInputParameters
                                        (   _Object
                                        ,   method
                                        ,   input
                                        )
                                    ;

                                    // DateTime.Now brackets only InvokeMethod, so the event's
                                    // duration leaves out the lookup and parameter preparation,
                                    // unlike Timer.
                                    var time
                                        =   DateTime
                                            .Now
                                        ;

                                    _OutParameters
                                    =   _Object.InvokeMethod
                                        (   method
                                        ,   _InParameters
                                        ,   ToInvokeMethodOptions
                                            (   options
                                            )
                                        )
                                        ;

                                    // Listener exceptions here are swallowed, so a handler that
                                    // throws cannot turn a completed invocation into a failure;
                                    // the output parameters are disposed later in the finally.
                                    try
                                    {
                                        RaiseChannelEvent
                                        (   new ChannelEvent
                                            (   _OutParameters
                                            ,   1
                                            ,   1
                                            ,   DateTime.Now - time
                                            )
                                        );
                                    }
                                    catch (Exception) {}
                                }
                                catch
                                (   Exception
                                            e
                                )
                                {
                                    // Same cease rule as in the query. Unless a listener ceases
                                    // the failure, the original exception is rethrown to the outer
                                    // catches; otherwise it is wrapped in
                                    // OperationCanceledException and the call resolves to Cancel.
                                    if
                                    (   !Raise
                                        (   Foundation.Apus.Connection.ChannelEventFailure
                                            .Create
                                            (   e
                                            )
                                        )
                                        .IsCeased
                                    )
                                    {
                                        throw
                                            ;
                                    }

                                    throw
                                        new OperationCanceledException
                                        (   "Ceased"
                                        ,   e
                                        )
                                        ;
                                }
                            }
                            finally
                            {
                                // Stopped after the failure event, so Timer.Elapsed includes the
                                // time spent in failure listeners.
                                Timer.Stop
                                    ()
                                ;
                            }

                            result
                            =   Success
                                ()
                            ;
                        }
                        catch
                        (   ManagementException
                                    e
                        )
                        when
                        (   (int) e.ErrorCode
                            is  -2147217323
                        )
                        {  
                            // One specific ManagementException error code is tolerated: the
                            // outcome is Success carrying the exception, and the failure is still
                            // logged. If a listener ceased it, it arrives wrapped as
                            // OperationCanceledException and becomes Cancel instead.
                            result
                            =   SuccessWith
                                (   e
                                )
                            ;

                            LogFailure
                            (   e
                            ,   Timer.Elapsed
                            )
                            ;
                        }   
                        catch
                        (   Exception
                                    e
                        )
                        when
                            (e is OperationCanceledException)
                        {   
                            // Cancellation and ceased failures become Cancel without logging.
                            result
                            =   Cancel
                                (   e
                                )
                            ;
                        }   
                        catch
                        (   Exception
                                    e
                        )
                        {   
                            // Any other exception gives Fail and a logged warning.
                            result
                            =   Fail
                                (   e
                                )
                            ;

                            LogFailure
                            (   e
                            ,   Timer.Elapsed
                            )
                            ;
                        }   
                        finally
                        {   
                            // Runs on every path; any of the three that was not created before a
                            // failure is still null here.
                            Enhancer
                            .SafeDispose
                            (   _Object
                            );

                            Enhancer
                            .SafeDispose
                            (   _InParameters
                            );

                            Enhancer
                            .SafeDispose
                            (   _OutParameters
                            );
                        }   

                        return
                            result
                            ;
                    }
                ,   default
                ,   default
                ,   _Scheduler
                )
                .ContinueWith
                (   outcome
                =>  outcome.Result
                ,   cancellation
                ,   default
                ,   _Scheduler
                )
                .ContinueWith
                (   outcome
                =>  {
                        using
                        (   outcome
                        )
                        {   return
                                outcome.IsCanceled
                                ?   Cancel
                                    (   outcome.Exception
                                    )
                                :   outcome.Result
                            ;
                        }   
                    }
                ,   default
                ,   default
                ,   _Scheduler
                )
                ;

            E
            Raise<E>
            (       E
                        @event
            )
            where   E
                    :   Foundation.Apus.Connection.ChannelEvent
            {
                try
                {
                    RaiseChannelEvent
                    (   @event
                    );
                }
                catch (Exception) {}

                return @event;
            }

            // A class path yields a ManagementClass, so a method can be invoked on the class
            // itself. Any other path yields a ManagementObject passed through Enhancer.SafeGet.
            // Both are bound to the shared scope with default get options.
            ManagementObject
            GetObject
            (       ManagementPath
                        location
            )
            {
                if
                (   !location.IsClass
                )
                {
                    return
                        Enhancer.SafeGet
                        (   new ManagementObject
                            (   _Scope
                            ,   location
                            ,   new ObjectGetOptions
                                ()
                            )
                        );
                }

                return
                    new ManagementClass
                    (   _Scope
                    ,   location
                    ,   new ObjectGetOptions
                        ()
                    );
            }

            // Logs the failed call as a tree: the class name, the instance part taken from the
            // parsed path, the method name and its arguments, then the exception.
            void
            LogFailure
            (       Exception
                        exception
            ,       TimeSpan
                        duration
            )
            {
                // Parsed from the same path string given to GetObject.
                var location
                    =   pars.Path.Create
                        (   path
                        )
                    ;

                // The class Name line closes the Class subtree only for a static path, since
                // singleton and instance paths add an Instance line after it.
                var body
                    =   _Log.Warn
                        ()
                        .Header
                        (   _Name + ": CALL"
                        ,   "Failed"
                        )
                        .Line
                        (   "Time consumed"
                        ,   duration
                        )
                        .Line
                        (   "Method:"
                        )
                        .Line
                        (   "├─ Class"
                        )
                        .Line
                        (   $"│  {(location.IsStatic ? '└' : '├')
                            }─ Name",   location.Class
                        )
                        ;

                // A singleton is labeled without key lines; a static path adds nothing here.
                if
                (   location
                    is  pars.Path.Singleton
                )
                {   body
                    =   body
                        .Line
                        (   "│  └─ Instance",  "Singleton"
                        )
                    ;
                }   
                else
                if
                (   location
                    is  pars.Path.Instance
                        Instance
                )
                {
                    body
                    =   body
                        .Line
                        (   "│  └─ Instance"
                        )
                        .Line
                        (   "│     └─ Path"
                        )
                        ;

                    // One line per key pair, with the last marked by the closing glyph; null
                    // values print as empty text.
                    Instance
                    .Key
                    .Select
                    (   (pair, index)
                    =>  new
                        {   pair.Key
                        ,   pair.Value
                        ,   Last
                            =   index
                                ==  Instance.Key.Count - 1
                        }
                    )
                    .Aggregate
                    (   body
                    ,   (   node
                        ,   part
                        )
                    =>  node
                        .Line
                        (   $"│        {(part.Last ? '└' : '├')}─ '{part.Key}'"
                        ,   part.Value ?? ""
                        )
                    )
                    ;
                }   

                // The method Name line closes the tree when there are no arguments; otherwise an
                // Arguments heading follows it.
                body
                =   body
                    .Line
                    (   $"{(input?.Any() == true ? '├' : '└')
                        }─ Name",   method
                    )
                    ;

                if
                (   input?.Any() == true
                )
                {
                    body
                    =   body
                        .Line
                        (   "└─ Arguments"
                        )
                        ;
                }

                // Each argument line shows its name, runtime type and value, and arrays show as
                // '[...]'; {'Count': 3} gives 'Count' (System.Int32) with value 3. When input is
                // null the whole chain yields null and ?? falls back to body; an empty dictionary
                // returns the seed unchanged.
                var tail
                =   input
                    ?.Select
                    (   (pair, index)
                    =>  new
                        {   pair.Key
                        ,   pair.Value
                        ,   Last
                            =   index
                                ==  input.Count - 1
                        }
                    )
                    .Aggregate
                    (   body
                    ,   (   node
                        ,   part
                        )
                    =>  node
                        .Line
                        (   $"   {(part.Last ? '└' : '├')
                            }─ '{part.Key}' "
                            +   $"({part.Value.GetType()})"
                        ,   part.Value is Array
                            ?   "[...]"
                            :   part.Value.ToString() ?? ""
                        )
                    )
                ??  body
                ;

                // The exception lines are appended to whichever builder the argument step
                // produced.
                tail
                .Line
                (   "Exception:"
                )
                .Line
                (   "├─ Type",    exception.GetType().ToString()
                )
                .Line
                (   "└─ Message", "'" + exception.Message + "'"
                )
                .Commit
                ();
            }

            // Copies only a specified context and timeout onto a new InvokeMethodOptions; every
            // other setting keeps its default.
            static InvokeMethodOptions
            ToInvokeMethodOptions
            (       InvocationOptionsSet
                        set
            )
            {   var result
                    =   new InvokeMethodOptions
                        ()
                ;

                if
                (   set.Context.IsSpecified
                )
                {
                    result.Context
                        =   set.Context.Value
                        ;
                }

                if
                (   set.Timeout.IsSpecified
                )
                {
                    result.Timeout
                        =   set.Timeout.Value
                        ;
                }

                return result;
            }    

            // Gets the method's parameter object through Enhancer.SafeGetMethodParameters and sets
            // each argument on it by name; a null dictionary leaves the parameter object as
            // returned.
            static ManagementBaseObject
            GetInputParameters
            (       ManagementObject
                        @object
            ,       string
                        name
            ,       Dictionary<string, object>
                ?       arguments
            )
            {   var parameters
                    =   Enhancer.SafeGetMethodParameters
                        (   @object
                        ,   name
                        )
                ;

                if
                (   arguments
                    is  not null
                )
                foreach
                (   var
                        argument
                    in  arguments
                )
                {
                    parameters[argument.Key]
                        =   argument.Value
                        ;
                }

                return parameters;
            }

            static Foundation.Apus.Outcome
            Success
            (
            )
            =>  new Foundation.Apus.Local.Outcome
                (   OutcomeKind.Success
                );

            static Foundation.Apus.Outcome
            Cancel
            (       Exception?
                    exception
            )
            =>  new Foundation.Apus.Local.Outcome
                (   OutcomeKind.Cancel
                ,   exception
                );

            static Foundation.Apus.Outcome
            Fail
            (       Exception
                    exception
            )
            =>  new Foundation.Apus.Local.Outcome
                (   OutcomeKind.Fail
                ,   exception
                );

            // Success that still carries the exception, used for the tolerated error code so that
            // callers can see what happened.
            static Foundation.Apus.Outcome
            SuccessWith
            (       ManagementException
                    exception
            )
            =>  new Foundation.Apus.Local.Outcome
                (   OutcomeKind.Success
                ,   exception
                );
        }

        /// <inheritdoc/>
        Task<Foundation.Apus.Outcome>
        IChannel.Get
        (       string
                    path
        ,       GettingOptionsSet
                    options
        ,       CancellationToken
                    cancellation
        )
        {
            // Same three-task chain as the call; the body checks the token once before fetching.
            return
                Task
                .Factory.StartNew
                (   ()      =>
                    {
                        Foundation.Apus.Outcome
                        result
                        ;

                        var Timer
                            =   Stopwatch
                                .StartNew
                                ()
                            ;

                        try
                        {   
                            try
                            {
                                try
                                {
                                    cancellation
                                    .ThrowIfCancellationRequested
                                    ()
                                    ;

                                    // As in the call, DateTime.Now brackets only the fetch, so the
                                    // event's duration leaves out the cancellation check.
                                    var time
                                        =   DateTime
                                            .Now
                                        ;

                                    // Unlike the call, the caller's get options are converted and
                                    // used for the fetch.
                                    var @object
                                        =   GetObject
                                            (   new ManagementPath
                                                (   path
                                                )
                                            ,   ToObjectGetOptions
                                                (   options
                                                )
                                            )
                                        ;

                                    // The fetched object goes out as a single event; listener
                                    // exceptions are swallowed, so they cannot fail the get.
                                    try
                                    {
                                        RaiseChannelEvent
                                        (   new ChannelEvent
                                            (   @object
                                            ,   1
                                            ,   1
                                            ,   DateTime.Now - time
                                            )
                                        );
                                    }
                                    catch (Exception) {}
                                }
                                catch
                                (   Exception
                                            e
                                )
                                {
                                    // Same cease rule as in the query and the call.
                                    if
                                    (   !Raise
                                        (   Foundation.Apus.Connection.ChannelEventFailure
                                            .Create
                                            (   e
                                            )
                                        )
                                        .IsCeased
                                    )
                                    {
                                        throw
                                            ;
                                    }

                                    throw
                                        new OperationCanceledException
                                        (   "Ceased"
                                        ,   e
                                        )
                                        ;
                                }
                            }
                            finally
                            {
                                Timer.Stop
                                    ()
                                ;
                            }

                            result
                            =   Success
                                ()
                            ;
                        }
                        catch
                        (   ManagementException
                                    e
                        )
                        when
                        (   (int) e.ErrorCode
                            is  -2147217406
                        )
                        {   
                            // A different ManagementException error code from the one the call
                            // tolerates; here it is logged and then returned as Success carrying
                            // the exception.
                            LogFailure
                            (   e
                            ,   Timer.Elapsed
                            )
                            ;

                            result
                            =   SuccessWith
                                (   e
                                )
                            ;
                        }   
                        catch
                        (   Exception
                                    e
                        )
                        when
                            (e is OperationCanceledException)
                        {   
                            result
                            =   Cancel
                                (   e
                                )
                            ;
                        }   
                        catch
                        (   Exception
                                    e
                        )
                        {   
                            LogFailure
                            (   e
                            ,   Timer.Elapsed
                            )
                            ;

                            result
                            =   Fail
                                (   e
                                )
                            ;
                        }   

                        return
                            result
                            ;
                    }
                ,   default
                ,   default
                ,   _Scheduler
                )
                .ContinueWith
                (   outcome
                =>  outcome.Result
                ,   cancellation
                ,   default
                ,   _Scheduler
                )
                .ContinueWith
                (   outcome
                =>  {
                        using
                        (   outcome
                        )
                        {   return
                                outcome.IsCanceled
                                ?   Cancel
                                    (   outcome.Exception
                                    )
                                :   outcome.Result
                            ;
                        }   
                    }
                ,   default
                ,   default
                ,   _Scheduler
                )
                ;

            E
            Raise<E>
            (       E
                        @event
            )
            where   E
                    :   Foundation.Apus.Connection.ChannelEvent
            {
                try
                {
                    RaiseChannelEvent
                    (   @event
                    );
                }
                catch (Exception) {}

                return @event;
            }

            // Makes the same class-or-instance choice as the call's GetObject, but with the get
            // options it is given.
            ManagementObject
            GetObject
            (       ManagementPath
                        location
            ,       ObjectGetOptions
                        getOptions
            )
            {
                if
                (   !location.IsClass
                )
                {
                    return
                        Enhancer.SafeGet
                        (   new ManagementObject
                            (   _Scope
                            ,   location
                            ,   getOptions
                            )
                        );
                }

                return
                    new ManagementClass
                    (   _Scope
                    ,   location
                    ,   getOptions
                    );
            }

            // Logs a failed get as a tree of the class name, the instance part from the parsed
            // path, and the exception.
            void
            LogFailure
            (       Exception
                        exception
            ,       TimeSpan
                        duration
            )
            {
                var location
                    =   pars.Path.Create
                        (   path
                        )
                    ;

                var body
                    =   _Log.Warn
                        ()
                        .Header
                        (   _Name + ": GET"
                        ,   "Failed"
                        )
                        .Line
                        (   "Time consumed"
                        ,   duration
                        )
                        .Line
                        (   "Object:"
                        )
                        .Line
                        (   "└─ Class"
                        )
                        .Line
                        (   "   ├─ Name",  location.Class
                        )
                    ;

                // A singleton is labeled as such and an instance lists each key pair under Path; a
                // static path stops after the class name.
                if
                (   location
                    is  pars.Path.Singleton
                )
                {
                    body
                    =   body
                        .Line
                        (   "   └─ Instance",  "Singleton"
                        );
                }
                else
                if
                (   location
                    is  pars.Path.Instance
                        Instance
                )
                {
                    body
                    =   body
                        .Line
                        (   "   └─ Instance"
                        )
                        .Line
                        (   "      └─ Path"
                        );

                    Instance
                    .Key
                    .Select
                    (   (pair, index)
                    =>  new
                        {   pair.Key
                        ,   pair.Value
                        ,   Last
                            =   index
                                ==  Instance.Key.Count - 1
                        }
                    )
                    .Aggregate
                    (   body
                    ,   (   node
                        ,   part
                        )
                    =>  node
                        .Line
                        (   $"         {(part.Last ? '└' : '├')}─ '{part.Key}'"
                        ,   part.Value ?? ""
                        )
                    );
                }

                body
                .Line
                (   "Exception:"
                )
                .Line
                (   "├─ Type",    exception.GetType().ToString()
                )
                .Line
                (   "└─ Message", "'" + exception.Message + "'"
                )
                .Commit
                ();
            }

            // Only context and timeout are copied, each only when specified.
            static ObjectGetOptions
            ToObjectGetOptions
            (       GettingOptionsSet
                        set
            )
            {   var result
                    =   new ObjectGetOptions
                        ()
                ;

                if
                (   set.Context.IsSpecified
                )
                {
                    result.Context
                        =   set.Context.Value
                        ;
                }

                if
                (   set.Timeout.IsSpecified
                )
                {
                    result.Timeout
                        =   set.Timeout.Value
                        ;
                }

                return result;
            }

            static Foundation.Apus.Outcome
            Success
            (
            )
            =>  new Foundation.Apus.Local.Outcome
                (   OutcomeKind.Success
                );

            static Foundation.Apus.Outcome
            Cancel
            (       Exception?
                    exception
            )
            =>  new Foundation.Apus.Local.Outcome
                (   OutcomeKind.Cancel
                ,   exception
                );

            static Foundation.Apus.Outcome
            Fail
            (       Exception
                    exception
            )
            =>  new Foundation.Apus.Local.Outcome
                (   OutcomeKind.Fail
                ,   exception
                );

            static Foundation.Apus.Outcome
            SuccessWith
            (       ManagementException
                    exception
            )
            =>  new Foundation.Apus.Local.Outcome
                (   OutcomeKind.Success
                ,   exception
                );
        }

        /// <summary>
        /// Parses object path text, only to lay out the failure logs, and sorts it into a static
        /// class, a singleton or a keyed instance.
        /// </summary>
        private static class
        pars
        {
            /// <summary>
            /// Base of the three path kinds. Its subclasses are public and abstract with private
            /// concrete types, so only Create can build one.
            /// </summary>
            public abstract class
            Path
            {
                private readonly string
                    _Class
                    ;

                /// <summary>
                /// True only for Static; the singleton and instance types return false.
                /// </summary>
                public abstract bool
                IsStatic
                {
                    get;
                }

                protected Path
                (       string
                            @class
                )
                {
                    _Class
                    =   @class
                    ;
                }

                /// <summary>
                /// Chooses the kind by content: '@' means singleton, otherwise '.' means instance,
                /// otherwise a bare class name.
                /// </summary>
                public static Path
                Create
                (       string
                            path
                )
                {
                    // Splits on '.' and folds the pieces into a class name and a key dictionary.
                    // The fold starts from an empty class and an empty dictionary, so 'Cls.' still
                    // yields an instance of Cls with no keys.
                    Instance
                    _CreateInstance
                    (       string
                                text
                    )
                    {
                        // For example, 'Cls.Name="A",Id=2' gives class 'Cls' and the key {Name: A,
                        // Id: 2}.
                        var (@class, key)
                            =   text
                                .Split
                                (   '.'
                                )
                                .Select
                                (   (part, index)
                                =>  (   Index: index
                                    ,   Value: part.Trim()
                                    )
                                )
                                .Aggregate
                                (   (   Class: string.Empty
                                    ,   Key: new Dictionary<string, string>()
                                    )
                                ,   (   tuple
                                    ,   part
                                    )
                                =>  {
                                        switch
                                        (   part.Index
                                        )
                                        {
                                        // Index 0 is the text before the first '.', already
                                        // trimmed, and becomes the class.
                                        case 0:
                                            tuple.Class
                                            =   part.Value
                                            ;
                                            break;

                                        // Index 1 is the text between the first and second '.';
                                        // any later piece matches no case and is dropped.
                                        case 1:
                                            // The key text is split on ',' and each pair on '='.
                                            // The value has its surrounding double quotes trimmed,
                                            // but the key is not trimmed. ToDictionary throws on a
                                            // repeated key name, which fails the whole parse, and
                                            // a pair without '=' is skipped.
                                            tuple.Key
                                            =   part.Value
                                                .Split
                                                (   ','
                                                )
                                                .Select
                                                (   pair
                                                =>  pair.Split
                                                    (   '='
                                                    )
                                                )
                                                .Where
                                                (   pair
                                                =>  pair.Length > 1
                                                )
                                                .ToDictionary
                                                (   pair
                                                =>  pair[0]
                                                ,   pair
                                                =>  pair[1].Trim
                                                    (   '"'
                                                    )
                                                )
                                            ;
                                            break;
                                        }

                                        return tuple;
                                    }
                                )
                            ;

                        return
                            new _Instance
                            (   @class
                            ,   key
                            );
                    }

                    // The arms are tested in order, so a path with both '@' and '.' is a
                    // singleton. A null path skips both guarded arms and reaches the last one,
                    // whose Trim call throws NullReferenceException.
                    return
                        path
                        switch
                        {
                            // The singleton's class is the trimmed text before the first '=', so
                            // 'Cls=@' gives 'Cls'.
                            not null
                            when path.Contains('@')
                        =>  new _Singleton
                            (   path
                                .Split
                                (   '='
                                )
                                .First
                                ()
                                .Trim
                                ()
                            )
                        ,
                            not null
                            when path.Contains('.')
                        =>  _CreateInstance
                            (   path
                            )
                        ,
                            _
                        =>  new _Static
                            (   path.Trim
                                ()
                            )
                        };
                }

                /// <summary>
                /// The class name as parsed; for a static path it is the whole trimmed text.
                /// </summary>
                public string
                Class
                =>  _Class
                ;

                /// <summary>
                /// Bare class path; its only behavior of its own is IsStatic returning true, which
                /// the call logger reads.
                /// </summary>
                public abstract class
                Static
                :   Path
                {
                    protected Static
                    (       string
                                @class
                    )
                    :   base
                        (   @class
                        )
                    {
                    }

                    public override bool
                    IsStatic
                    =>  true
                    ;
                }

                private class
                _Static
                :   Static
                {
                    public _Static
                    (       string
                                @class
                    )
                    :   base
                        (   @class
                        )
                    {
                    }
                }

                /// <summary>
                /// Singleton path; it carries only the class name and leaves IsStatic to its
                /// concrete type.
                /// </summary>
                public abstract class
                Singleton
                :   Path
                {
                    protected Singleton
                    (       string
                                @class
                    )
                    :   base
                        (   @class
                        )
                    {
                    }
                }

                /// <summary>
                /// Concrete singleton that supplies the IsStatic value the abstract Singleton
                /// leaves open.
                /// </summary>
                private class
                _Singleton
                :   Singleton
                {
                    public _Singleton
                    (       string
                                @class
                    )
                    :   base
                        (   @class
                        )
                    {
                    }

                    public override bool
                    IsStatic
                    =>  false
                    ;
                }

                /// <summary>
                /// Keyed instance path whose dictionary maps key names to values with their
                /// surrounding double quotes trimmed.
                /// </summary>
                public abstract class
                Instance
                :   Path
                {
                    /// <summary>
                    /// The dictionary built by Create; the Key property returns this same instance
                    /// rather than a copy.
                    /// </summary>
                    private readonly Dictionary<string, string>
                        _Key
                        ;

                    protected Instance
                    (       string
                                @class
                    ,       Dictionary<string, string>
                                key
                    )
                    :   base
                        (   @class
                        )
                    {
                        _Key
                        =   key
                        ;
                    }

                    public override bool
                    IsStatic
                    =>  false
                    ;

                    public Dictionary<string, string>
                    Key
                    =>  _Key
                    ;
                }

                private class
                _Instance
                :   Instance
                {
                    public _Instance
                    (       string
                                @class
                    ,       Dictionary<string, string>
                                key
                    )
                    :   base
                        (   @class
                        ,   key
                        )
                    {
                    }
                }
            }
        }
    }
}
