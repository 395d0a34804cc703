/*
 * Implements a channel connection whose connect and disconnect steps only move the inherited
 * State, and whose Query, Call and Get operations each run a body on the collector's task
 * scheduler and turn the result into an Apus outcome. An exception from an operation body is first
 * raised as a ChannelEventFailure. If a handler marks that event ceased, or the exception is a
 * cancellation, the operation ends as Cancelled without a log entry. Otherwise, apart from one
 * exception type that Call maps to an outcome of its own, the error is written to the
 * 'Connections' log as a tree-shaped warning and returned as a Failure. The nested pars parser
 * turns an object path string into a static, singleton or keyed-instance descriptor, and the log
 * writers use it to lay out the target.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.Collector.Foundation.Apus.Connection;
using MelneRio.Collector.Foundation.Apus.Instance;
using MelneRio.Collector.Foundation.Apus.Instance.Property;
using MelneRio.Collector.Foundation.Apus.Local.Log;
using MelneRio.Enums;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.gRPC
{
   /// <summary>
   /// Query, Call and Get are explicit IChannel implementations, so they are reachable only through
   /// an IChannel reference. Every task the class starts or continues is queued on the collector's
   /// scheduler, so the thread and order of State changes and log writes follow that scheduler.
   /// </summary>
   internal class Connection : BaseConnection,
                               IChannel
   {
      /// <summary>
      /// Parses object path strings only for the failure logs. None of the shown operations passes
      /// a parsed path anywhere else; each parse happens inside a log writer after the work has
      /// already failed.
      /// </summary>
      private static class pars
      {
         /// <summary>
         /// Base of three path shapes. Only Create builds them, and the concrete subclasses are
         /// private, so code outside Path tells the shapes apart by matching on the public abstract
         /// Static, Singleton and Instance types, as the three log writers do with switch patterns.
         /// </summary>
         public abstract class Path
         {
            /// <summary>
            /// Class name extracted by Create. Each of the three parses trims surrounding white
            /// space from it before it is stored here.
            /// </summary>
            private readonly string _Class;

            /// <summary>
            /// True only for the static shape. The CALL log reads it to decide whether the class
            /// Name line closes its branch or leaves room for an Instance line below it.
            /// </summary>
            public abstract bool IsStatic
            {
               get;
            }

            protected Path(
               string @class)
            {
               _Class = @class;
            }

            /// <summary>
            /// Chooses the shape from characters in the raw text and tests '@' before '.', so a
            /// string holding both is treated as a singleton. Examples: 'Drive=@' gives a singleton
            /// of class Drive, 'Drive.Id="7"' gives an instance of class Drive with key Id mapped
            /// to 7, and plain 'Drive' gives a static path. A null path throws
            /// NullReferenceException at the first Contains test.
            /// </summary>
            public static Path Create(
               string path)
            {
               // Splits the text on every dot and folds the segments by position: segment 0
               // becomes the class, segment 1 the key list, and any later segment is read but
               // ignored. Only the first two dot-separated pieces therefore shape the result.
               Instance _CreateInstance(
                  string m)
               {
                  // The fold's seed is a value tuple, so the lambda edits its own copy, and the
                  // returned copy is what carries the class and keys into the next step and out of
                  // Aggregate. Each segment is trimmed before the switch sees it, which also
                  // strips spaces around the dot.
                  var fs = m.Split('.').
                             Select((part,
                                     index) =>
                                    (index,
                                     part: part.Trim())).
                             Aggregate((@class: string.Empty,
                                        key:    new Dictionary<string, string>()),
                                       (tuple,
                                        part) =>
                                          {
                                             // Every segment passes through here, including the
                                             // first. No case exists for index 2 and above, so
                                             // such segments leave the tuple as it was.
                                             switch (part.index)
                                             {
                                                // Everything before the first dot becomes the class,
                                                // e.g. 'Drive' in 'Drive.Id=7'.
                                                case 0: tuple.@class = part.part; break;
                                                case 1:
                                                   // The key list is cut at each comma and each pair at
                                                   // each '='. Only the text between the first and
                                                   // second '=' becomes the value, with surrounding
                                                   // double quotes stripped. Names are not trimmed:
                                                   // 'Id="7", Bus=2' gives Id mapped to 7 and ' Bus'
                                                   // mapped to 2, with the leading space kept, because
                                                   // only the segment as a whole was trimmed earlier.
                                                   tuple.key = part.part.Split(',').
                                                                    Select(n => n.Split('=')).
                                                                    Where(e => e.Length > 1).
                                                                    ToDictionary(e => e[0],
                                                                                 f => f[1].Trim('"'));
                                                   break;
                                             }

                                             return tuple;
                                          });

                  // The key dictionary comes either from the seed or from ToDictionary, so it is
                  // never null. It is empty when the second segment holds no '=' pair, for example
                  // for 'Drive.' whose second segment is empty.
                  return new _Instance(fs.@class, fs.key);
               }

               // Dispatch is by predicate only; the switched value itself is never matched against
               // a pattern. The order of the cases sets the priority of '@' over '.'.
               switch (path)
               {
                  // Only the text before the first '=' is kept, so 'Drive=@' yields class 'Drive'.
                  // With no '=' at all, the whole trimmed string, '@' included, becomes the class.
                  case var _ when path.Contains('@'): return new _Singleton(path.Split('=').First().Trim());
                  case var _ when path.Contains('.'): return _CreateInstance(path);
                  // Neither '@' nor '.' is present: the whole trimmed string is the class, and an
                  // empty or blank string gives an empty class name.
                  default:                            return new _Static(path.Trim());
               }
            }

            public string Class => _Class;

            /// <summary>
            /// Public so that pattern matching outside Path can single out static paths; the
            /// subclass Create actually builds for this shape is the private _Static.
            /// </summary>
            public abstract class Static : Path
            {
               protected Static(
                  string @class) : base(@class)
               { }

               public override bool IsStatic => true;
            }

            private class _Static : Static
            {
               public _Static(
                  string @class) : base(@class)
               { }
            }

            /// <summary>
            /// Carries no key data. The QUERY log prints only its Class under the target. The CALL
            /// and GET logs print the literal word Singleton where an instance would show its key
            /// list.
            /// </summary>
            public abstract class Singleton : Path
            {
               protected Singleton(
                  string @class) : base(@class)
               { }
            }

            private class _Singleton : Singleton
            {
               public _Singleton(
                  string @class) : base(@class)
               { }

               public override bool IsStatic => false;
            }

            /// <summary>
            /// Adds the parsed key names and values to the class name. Create always hands it a
            /// dictionary, possibly empty, never null.
            /// </summary>
            public abstract class Instance : Path
            {
               private readonly Dictionary<string, string> _Key;

               protected Instance(
                  string                       @class,
                  Dictionary<string, string> key) : base(@class)
               {
                  _Key = key;
               }

               public override bool IsStatic => false;

               /// <summary>
               /// Returns the stored dictionary itself, not a copy, so a caller that adds to it
               /// changes the key list of this path.
               /// </summary>
               public Dictionary<string, string> Key => _Key;
            }

            private class _Instance : Instance
            {
               public _Instance(
                  string                       @class,
                  Dictionary<string, string> key) : base(@class, key)
               { }
            }
         }
      }

      /// <summary>
      /// Supplies the task scheduler and the inventory from which the log manager is fetched during
      /// construction.
      /// </summary>
      private readonly Collector      _Collector;
      /// <summary>
      /// The constructor's dispenser seen through IDispenserService. In the shown code it is used
      /// to derive the connection name.
      /// </summary>
      private readonly IDispenserService _Dispenser;
      private readonly ulong          _Id;
      /// <summary>
      /// Prefix of every failure log header; a failed query is headed with this name followed by ':
      /// QUERY'.
      /// </summary>
      private readonly String         _Name;
      /// <summary>
      /// Scheduler for connect work and for every stage of the Query, Call and Get task chains.
      /// </summary>
      private readonly TaskScheduler  _Scheduler;
      /// <summary>
      /// The log obtained from the collector's log manager under the name 'Connections'. All
      /// failure trees are written to it as warnings.
      /// </summary>
      private readonly Log.Log           _Log;
      private readonly Host           _host;
      private readonly User           _user;

      /// <summary>
      /// The dispenser is passed to the base class and stored as IDispenserService through the same
      /// 'as' cast. Field order matters here: _Dispenser and _Id are assigned before the name is
      /// derived from them.
      /// </summary>
      internal Connection(
         Collector          collector,
         Dispenser          dispenser,
         ulong              id,
         Host               host,
         User               user) : base(dispenser as IDispenserService)
      {
         _Collector  = collector;
         _Dispenser  = dispenser as IDispenserService;
         _Id         = id;

         _Name       = _Dispenser.CreateConnectionName(_Id);
         _Scheduler  = _Collector.Scheduler;
         _host       = host;
         _user       = user;

         // The log manager is looked up by the key 'Log.Manager' through GetSync, so this lookup
         // happens while the connection is being built rather than at the first failure.
         var log_manager = _Collector.Inventory.GetSync<Log.LogManager>("Log.Manager");
         _Log = log_manager.Get("Connections");
      }

      public override ulong Id => _Id;

      /// <summary>
      /// Queued on the collector scheduler with the caller's token. If the token is already
      /// cancelled when the task would start, the task ends cancelled and State is left as it was.
      /// Otherwise the handlers map errors raised while State is set: an access-denied management
      /// error or UnauthorizedAccessException gives AccessDenied, and any other exception gives
      /// Unavailable.
      /// </summary>
      protected override Task DoConnect(CancellationToken cancellation)
      {
         return Task.Factory.StartNew(() =>
                                      {
                                         try
                                         {
                                            State = ChannelConnectionState.Connected;
                                         }
                                         catch (ManagementException e) when (e.ErrorCode ==
                                                                             ManagementStatus.AccessDenied)
                                         {
                                            State = ChannelConnectionState.AccessDenied;
                                         }
                                         catch (UnauthorizedAccessException)
                                         {
                                            State = ChannelConnectionState.AccessDenied;
                                         }
                                         catch
                                         {
                                            State = ChannelConnectionState.Unavailable;
                                         }
                                      },
                                      cancellation,
                                      TaskCreationOptions.None,
                                      _Scheduler);
      }

      /// <summary>
      /// Runs synchronously. The local async function contains no await, so State becomes
      /// Disconnected on the caller's thread before the already completed task is returned. The
      /// token is never consulted.
      /// </summary>
      protected override Task DoDisconnect(CancellationToken cancellation)
      {
         return _();

         async Task _()
         {
            State = ChannelConnectionState.Disconnected;
         }
      }

      /// <summary>
      /// The chain has three stages on _Scheduler. First the body, started with
      /// CancellationToken.None so that it is always queued. Then a continuation under the caller's
      /// token that passes the Outcome through. Last, a continuation under CancellationToken.None
      /// that always runs and returns Cancelled when the middle stage was cancelled. Query's body
      /// never reads the token; it only gates the middle stage.
      /// </summary>
      Task<Apus.Outcome> IChannel.Query(String query, EnumerationOptionsSet options, CancellationToken cancellation)
      {
         // StartNew with an async lambda yields a task of a task. Unwrap turns it into a task that
         // completes with the Outcome the lambda returns.
         return Task.Factory.StartNew(async () =>
                                                   {
                                                      // Started before the work and stopped in the inner
                                                      // finally, so the logged time covers the body and
                                                      // the raising of the failure event but not the
                                                      // logging itself.
                                                      var stopwatch = Stopwatch.StartNew();

                                                      try
                                                      {
                                                         // The inner try raises the failure event and stops
                                                         // the timer. The outer try sorts whatever escapes it
                                                         // into a Cancelled or Failure outcome.
                                                         try
                                                         {
                                                            throw new NotImplementedException();
                                                         }
                                                         catch (Exception exception)
                                                         {
                                                            // Each body exception is offered to the channel's
                                                            // event handlers first. IsCeased on the returned
                                                            // event decides the route: a ceased event turns into
                                                            // an OperationCanceledException that ends as
                                                            // Cancelled without a log entry.
                                                            if (Raise(ChannelEventFailure.Create(exception)).IsCeased)
                                                            {
                                                               // The body exception becomes the InnerException of
                                                               // the cancellation, so it stays reachable from the
                                                               // Cancelled outcome.
                                                               throw new OperationCanceledException("Ceased",
                                                                                                    exception);
                                                            }

                                                            // A bare throw passes the same exception object on
                                                            // with its original stack trace to the Failure route
                                                            // below.
                                                            throw;
                                                         }
                                                         finally
                                                         {
                                                            stopwatch.Stop();
                                                         }
                                                      }
                                                      catch (OperationCanceledException exception)
                                                      {
                                                         // Cancellations, including the one created for a
                                                         // ceased event, are returned without a log entry.
                                                         return Cancelled(exception);
                                                      }
                                                      catch (Exception exception)
                                                         when (!(exception is OperationCanceledException))
                                                      {
                                                         // Logged with the elapsed time, which the finally
                                                         // has already frozen, before the Failure outcome is
                                                         // built.
                                                         _(exception, stopwatch.Elapsed);

                                                         return Failure(exception);
                                                      }

                                                      // Shields the operation from handler errors: any
                                                      // exception thrown by RaiseChannelEvent is dropped.
                                                      // The same event object is returned, so the caller
                                                      // reads IsCeased from the very object that was
                                                      // raised.
                                                      E Raise<E>(
                                                         E @event) where E : Apus.Connection.ChannelEvent
                                                      {
                                                         try
                                                         {
                                                            RaiseChannelEvent(@event);
                                                         }
                                                         catch
                                                         {
                                                         }

                                                         return @event;
                                                      }
                                                      // Writes one warning entry whose lines form a tree
                                                      // drawn with box characters. The query is broken
                                                      // down only when it starts, ignoring case, with
                                                      // 'select ', 'references of ' or 'associators of '.
                                                      // Any other text adds just the 'Query:' line before
                                                      // the exception lines.
                                                      void _(
                                                         Exception exception,
                                                         TimeSpan  Duration)
                                                      {
                                                         // The header pairs the connection name plus ':
                                                         // QUERY' with the status Failed, followed by the
                                                         // time consumed.
                                                         var body = _Log.Warn().Header(_Name + ": QUERY", "Failed").
                                                                         Line("Time consumed", Duration).Line("Query:");

                                                         switch (query)
                                                         {
                                                            case var _ when query.StartsWith("select ",
                                                                                             StringComparison.
                                                                                                InvariantCultureIgnoreCase):
                                                            {
                                                               body = body.Line("  SELECT");

                                                               // The separators list three spellings of each
                                                               // keyword, and RemoveEmptyEntries drops the empty
                                                               // piece in front of the leading keyword. Example:
                                                               // 'SELECT Name FROM Disk WHERE Id=4' splits into
                                                               // 'Name', 'Disk' and 'Id=4', while 'select * from
                                                               // Disk' splits into '*' and 'Disk'.
                                                               var parts = query.Split(new[] { "select ",
                                                                                               "Select ",
                                                                                               "SELECT ",
                                                                                               " from ",
                                                                                               " From ",
                                                                                               " FROM ",
                                                                                               " where ",
                                                                                               " Where ",
                                                                                               " WHERE " },
                                                                                       StringSplitOptions.
                                                                                          RemoveEmptyEntries);

                                                               // A '*' selection is shown as 'All members'. With
                                                               // exactly two pieces there is no filter, so Target
                                                               // takes the closing '└' branch; with three it takes
                                                               // '├' and the filter line closes the tree.
                                                               body = body.Line("  ├─ Selection:",
                                                                                parts[0] == "*" ?
                                                                                   "All members" :
                                                                                   parts[0]).Line("  " +
                                                                                                  (parts.Length == 2 ?
                                                                                                      "└" :
                                                                                                      "├") + "─ Target:",
                                                                                                  parts[1].Trim());

                                                               if (parts.Length > 2)
                                                               {
                                                                  // Only the third piece is printed as the filter;
                                                                  // pieces beyond it are not logged.
                                                                  body = body.Line("  └─ Filter:", parts[2]);
                                                               }

                                                               break;
                                                            }
                                                            case var _ when query.StartsWith("references of ",
                                                                                             StringComparison.
                                                                                                InvariantCultureIgnoreCase):
                                                            {
                                                               body = body.Line("  REFERENCES OF");

                                                               // Only the lower-case and capitalised spellings act
                                                               // as separators here. 'references of {Drive.Id="7"}
                                                               // where ResultClass=Bus' splits into
                                                               // '{Drive.Id="7"}' and 'ResultClass=Bus'.
                                                               var parts = query.Split(new[] { "references of ",
                                                                                               "References of ",
                                                                                               " where ",
                                                                                               " Where " },
                                                                                       StringSplitOptions.
                                                                                          RemoveEmptyEntries);

                                                               // Target closes the tree when there is no filter
                                                               // piece, and stays open ('├') when a where clause
                                                               // follows.
                                                               body = body.Line("  " +
                                                                                (parts.Length == 1 ? "└" : "├") +
                                                                                "─ Target");

                                                               // The braces around the object path are trimmed
                                                               // before parsing, so '{Drive.Id="7"}' is read as an
                                                               // instance of class Drive with key Id mapped to 7.
                                                               pars.Path path = pars.Path.Create(parts[0].Trim('{',
                                                                                                                '}'));

                                                               // A static path matches neither case, so its Target
                                                               // node gets no child lines.
                                                               switch (path)
                                                               {
                                                                  case pars.Path.Singleton singleton:
                                                                     body = body.Line("  │  └─ Class",
                                                                                      path.Class);
                                                                     break;
                                                                  // Class and Path lines are followed by one line per
                                                                  // key. TupleOf marks the key at index Count - 1 as
                                                                  // last so that its line gets '└': keys Id and Bus
                                                                  // give a '├─' line for Id, then a '└─' line for Bus.
                                                                  case pars.Path.Instance Instance:
                                                                     body = body.Line("  │  └─ Class",
                                                                                      path.Class).
                                                                                 Line("  │     └─ Path");

                                                                     (String Name, String Value, Boolean IsLast) TupleOf(
                                                                        KeyValuePair<String, String> pair,
                                                                        int                          index) =>
                                                                        (pair.Key,
                                                                         pair.Value,
                                                                         index == Instance.Key.Count - 1);

                                                                     // Adds one key line to the fluent body, indented
                                                                     // beneath the Path node; a null value is written as
                                                                     // empty text.
                                                                     Log.Log.node.Body ApplyBodyFor(
                                                                        Log.Log.node.Body fluent,
                                                                        (String Name, String Value, Boolean IsLast)
                                                                           tuple)
                                                                     {
                                                                        return fluent.Line(
                                                                                           $"  │        {(tuple.IsLast ? "└" : "├")}─ '{tuple.Name}'",
                                                                                           tuple.Value ?? "");
                                                                     }

                                                                     // Aggregate starts from the current body and hands
                                                                     // each returned body on to the next key, in the
                                                                     // dictionary's enumeration order.
                                                                     Instance.Key.Select(TupleOf).
                                                                              Aggregate(body, ApplyBodyFor);
                                                                     break;
                                                               }


                                                               // A second piece is the where clause and closes the
                                                               // tree.
                                                               if (parts.Length > 1)
                                                               {
                                                                  body = body.Line("  └─ Filter:", parts[1]);
                                                               }

                                                               break;
                                                            }
                                                            case var _ when query.StartsWith("associators of ",
                                                                                             StringComparison.
                                                                                                InvariantCultureIgnoreCase):
                                                            {
                                                               body = body.Line("  ASSOCIATORS OF");

                                                               // Split as for REFERENCES OF, with the associators
                                                               // keyword in its lower-case and capitalised forms as
                                                               // separators. The remaining steps lay out the same
                                                               // Target and Filter tree.
                                                               var parts = query.Split(new[] { "associators of ",
                                                                                               "Associators of ",
                                                                                               " where ",
                                                                                               " Where " },
                                                                                       StringSplitOptions.
                                                                                          RemoveEmptyEntries);

                                                               body = body.Line("  " +
                                                                                (parts.Length == 1 ? "└" : "├") +
                                                                                "─ Target");

                                                               // Braces are trimmed and the path parsed exactly as
                                                               // in the REFERENCES OF branch.
                                                               pars.Path path = pars.Path.Create(parts[0].Trim('{',
                                                                                                                '}'));

                                                               // As above, a static path adds nothing under Target;
                                                               // a singleton shows its class, and an instance shows
                                                               // its class and one line per key.
                                                               switch (path)
                                                               {
                                                                  case pars.Path.Singleton singleton:
                                                                     body = body.Line("  │  └─ Class",
                                                                                      path.Class);
                                                                     break;
                                                                  case pars.Path.Instance Instance:
                                                                     body = body.Line("  │  └─ Class",
                                                                                      path.Class).
                                                                                 Line("  │     └─ Path");

                                                                     (String Name, String Value, Boolean IsLast) TupleOf2(
                                                                        KeyValuePair<String, String> pair,
                                                                        int                          index) =>
                                                                        (pair.Key,
                                                                         pair.Value,
                                                                         index == Instance.Key.Count - 1);

                                                                     Log.Log.node.Body ApplyBodyFor2(
                                                                        Log.Log.node.Body fluent,
                                                                        (String Name, String Value, Boolean IsLast)
                                                                           tuple)
                                                                     {
                                                                        return fluent.Line(
                                                                                           $"  │        {(tuple.IsLast ? "└" : "├")}─ '{tuple.Name}'",
                                                                                           tuple.Value ?? "");
                                                                     }

                                                                     // Each key line gets '├' except the one at index
                                                                     // Count - 1, which gets '└'.
                                                                     Instance.Key.Select(TupleOf2).
                                                                              Aggregate(body, ApplyBodyFor2);
                                                                     break;
                                                               }


                                                               // The where clause, when present, is the second
                                                               // piece and closes the tree.
                                                               if (parts.Length > 1)
                                                               {
                                                                  body = body.Line("  └─ Filter:", parts[1]);
                                                               }

                                                               break;
                                                            }
                                                         }

                                                         // Every query shape ends with the exception's
                                                         // runtime type and its quoted message, and the chain
                                                         // ends with Commit.
                                                         body.Line("Exception:").
                                                              Line("├─ Type", exception.GetType().ToString()).
                                                              Line("└─ Message", $"'{exception.Message}'").
                                                              Commit();
                                                      }
                                                   },
                                                   CancellationToken.None,
                                                   TaskCreationOptions.None,
                                                   _Scheduler).Unwrap().ContinueWith(outcome => outcome.Result,
                                                                             cancellation,
                                                                             TaskContinuationOptions.None,
                                                                             _Scheduler).ContinueWith(cancel =>
                                                                                                         (cancel.
                                                                                                             IsCanceled) ?
                                                                                                            Cancelled
                                                                                                               (cancel.
                                                                                                                   Exception) :
                                                                                                            cancel.
                                                                                                               Result,
                                                                                                      CancellationToken.
                                                                                                         None,
                                                                                                      TaskContinuationOptions.
                                                                                                         None,
                                                                                                      _Scheduler);
      }


      /// <summary>
      /// Same three-stage chain as Query. Here the body checks the caller's token first, so a token
      /// cancelled before the body runs ends as Cancelled through the cancellation catch, after the
      /// failure event has been raised.
      /// </summary>
      Task<Apus.Outcome> IChannel.Call(
         String                          path,
         String                          method,
         Dictionary<String, object>      input,
         InvocationOptionsSet            options,
         CancellationToken               cancellation)
      {
         return Task.Factory.StartNew(async () =>
                                                   {
                                                      var stopwatch = Stopwatch.StartNew();

                                                      try
                                                      {
                                                         try
                                                         {
                                                            // A pending cancellation is thrown inside the inner
                                                            // try, so it too is offered to the failure event
                                                            // before it is returned as Cancelled.
                                                            cancellation.ThrowIfCancellationRequested();

                                                            throw new NotImplementedException();
                                                         }
                                                         catch (Exception exception)
                                                         {
                                                            // A ceased event replaces the body exception with an
                                                            // OperationCanceledException that wraps it;
                                                            // otherwise the original is rethrown.
                                                            if (Raise(ChannelEventFailure.Create(exception)).IsCeased)
                                                            {
                                                               throw new OperationCanceledException("Ceased",
                                                                                                    exception);
                                                            }

                                                            throw;
                                                         }
                                                         finally
                                                         {
                                                            stopwatch.Stop();
                                                         }
                                                      }
                                                      catch (NotImplementedException exception)
                                                      {
                                                         return new Local.Outcome(OutcomeKind.Success,
                                                                                  exception);
                                                      }
                                                      catch (Exception exception)
                                                         when (exception is OperationCanceledException)
                                                      {
                                                         // The filter also takes the ceased case, whose new
                                                         // OperationCanceledException carries the body
                                                         // exception inside it.
                                                         return Cancelled(exception);
                                                      }
                                                      catch (Exception exception)
                                                      {
                                                         // Unlike Query and Get, the Failure outcome is built
                                                         // before the log entry is written.
                                                         var outcome = Failure(exception);

                                                         _(exception, stopwatch.Elapsed);

                                                         return outcome;
                                                      }

                                                      E Raise<E>(
                                                         E @event) where E : Apus.Connection.ChannelEvent
                                                      {
                                                         try
                                                         {
                                                            RaiseChannelEvent(@event);
                                                         }
                                                         catch
                                                         {
                                                         }

                                                         return @event;
                                                      }
                                                      void _(
                                                         Exception exception,
                                                         TimeSpan  Duration)
                                                      {
                                                         // The path is parsed only when logging. A key list
                                                         // with a duplicate name throws from here and not from
                                                         // the call itself; a pair without '=' is skipped.
                                                         var target = pars.Path.Create(path);

                                                         // The Class branch closes at Name for a static path,
                                                         // which has no Instance line below it, and stays
                                                         // open for singleton and instance paths. For
                                                         // 'Drive.Id=7' the tree shows Name Drive, then
                                                         // Instance, then Path with one line for Id.
                                                         var body = _Log.Warn().Header(_Name + ": CALL", "Failed").
                                                                         Line("Time consumed", Duration).Line("Method:").
                                                                         Line("├─ Class").Line("│  " +
                                                                                               (target.IsStatic ?
                                                                                                   "└" :
                                                                                                   "├") + "─ Name",
                                                                              target.Class);

                                                         switch (target)
                                                         {
                                                            // A singleton shows the literal word Singleton as
                                                            // its instance.
                                                            case pars.Path.Singleton singleton:
                                                               body = body.Line("│  └─ Instance", "Singleton");
                                                               break;
                                                            // The instance lines keep a '│' in the first column
                                                            // because the Method tree still has the Name line
                                                            // and possibly the Arguments to come.
                                                            case pars.Path.Instance Instance:
                                                               body = body.Line("│  └─ Instance").Line("│     └─ Path");

                                                               (String Name, String Value, Boolean IsLast) TupleOf(
                                                                  KeyValuePair<String, String> pair,
                                                                  int                          index) =>
                                                                  (pair.Key,
                                                                   pair.Value,
                                                                   index == Instance.Key.Count - 1);

                                                               Log.Log.node.Body ApplyBodyFor(
                                                                  Log.Log.node.Body fluent,
                                                                  (String Name, String Value, Boolean IsLast) tuple)
                                                               {
                                                                  return fluent.Line(
                                                                                     $"│        {(tuple.IsLast ? "└" : "├")}─ '{tuple.Name}'",
                                                                                     tuple.Value ?? "");
                                                               }

                                                               // Aggregate adds the key lines in enumeration order,
                                                               // with '└' on the key at index Count - 1.
                                                               Instance.Key.Select(TupleOf).Aggregate(body,
                                                                                                      ApplyBodyFor);
                                                               break;
                                                         }

                                                         // Name closes the Method tree when there are no
                                                         // arguments; otherwise it takes '├' and an Arguments
                                                         // node follows.
                                                         body = body.Line((input.Any() ? "├" : "└") + "─ Name",
                                                                          method);

                                                         if (input.Any())
                                                         {
                                                            body = body.Line("└─ Arguments");
                                                         }

                                                         (String Name, object Value, Boolean IsLast) TupleOf2(
                                                            KeyValuePair<String, object> pair,
                                                            int                          index) =>
                                                            (pair.Key,
                                                             pair.Value,
                                                             index == input.Count - 1);

                                                         // Each argument line shows the name and the runtime
                                                         // type. 'Count' holding 3 prints "   └─ 'Count'
                                                         // (System.Int32)" with value 3 when it is the last
                                                         // argument. An array of any length prints '[...]'
                                                         // instead of its elements.
                                                         Log.Log.node.Body ApplyBodyFor2(
                                                            Log.Log.node.Body fluent,
                                                            (String Name, object Value, Boolean IsLast) tuple)
                                                         {
                                                            var name = $"   {(tuple.IsLast ? "└" : "├")}─ '{tuple.Name}' " +
                                                                       $"({tuple.Value.GetType()})";

                                                            var value = tuple.Value is Array
                                                                           ? "[...]"
                                                                           : tuple.Value.ToString();

                                                            // ToString can return null for a type that overrides
                                                            // it that way, and that case is written as empty
                                                            // text.
                                                            return fluent.Line(name, value ?? "");
                                                         }

                                                         // With no arguments the fold adds nothing and the
                                                         // Exception lines follow the Name line directly.
                                                         input.Select(TupleOf2).Aggregate(body, ApplyBodyFor2).
                                                               Line("Exception:").Line("├─ Type",
                                                                                       exception.GetType().ToString()).
                                                               Line("└─ Message", $"'{exception.Message}'").Commit();
                                                      }
                                                   },
                                                   CancellationToken.None,
                                                   TaskCreationOptions.None,
                                                   _Scheduler).Unwrap().ContinueWith(outcome => outcome.Result,
                                                                             cancellation,
                                                                             TaskContinuationOptions.None,
                                                                             _Scheduler).ContinueWith(outcome =>
                                                                                                      {
                                                                                                         // The final continuation disposes the middle task
                                                                                                         // once it has read it. That task is already complete
                                                                                                         // when its continuation runs, and disposing a
                                                                                                         // completed task is permitted.
                                                                                                         using (outcome)
                                                                                                         {
                                                                                                            // A cancelled middle stage becomes Cancelled with
                                                                                                            // the task's Exception, which is null for a
                                                                                                            // cancelled task; otherwise its Outcome is passed
                                                                                                            // on.
                                                                                                            return (outcome.
                                                                                                                       IsCanceled) ?
                                                                                                                      Cancelled
                                                                                                                         (outcome
                                                                                                                             .
                                                                                                                             Exception) :
                                                                                                                      outcome
                                                                                                                         .
                                                                                                                         Result;
                                                                                                         }
                                                                                                      },
                                                                                                      CancellationToken.
                                                                                                         None,
                                                                                                      TaskContinuationOptions.
                                                                                                         None,
                                                                                                      _Scheduler);
      }

      /// <summary>
      /// Same three-stage chain as Call, but no exception type is singled out: cancellations end as
      /// Cancelled, and every other exception is logged and then returned as Failure.
      /// </summary>
      Task<Apus.Outcome>                       IChannel.Get(
         String                          path,
         GettingOptionsSet               options,
         CancellationToken               cancellation)
      {
         return Task.Factory.StartNew(async () =>
                                                   {
                                                      var stopwatch = Stopwatch.StartNew();

                                                      try
                                                      {
                                                         try
                                                         {
                                                            // As in Call, a pending cancellation passes through
                                                            // the failure event before the cancellation catch
                                                            // returns Cancelled.
                                                            cancellation.ThrowIfCancellationRequested();

                                                            throw new NotImplementedException();
                                                         }
                                                         catch (Exception exception)
                                                         {
                                                            if (Raise(ChannelEventFailure.Create(exception)).IsCeased)
                                                            {
                                                               throw new OperationCanceledException("Ceased",
                                                                                                    exception);
                                                            }

                                                            throw;
                                                         }
                                                         finally
                                                         {
                                                            stopwatch.Stop();
                                                         }
                                                      }
                                                      catch (Exception exception)
                                                         when (exception is OperationCanceledException)
                                                      {
                                                         return Cancelled(exception);
                                                      }
                                                      catch (Exception exception)
                                                      {
                                                         _(exception, stopwatch.Elapsed);

                                                         return Failure(exception);
                                                      }

                                                      E Raise<E>(
                                                         E @event) where E : Apus.Connection.ChannelEvent
                                                      {
                                                         try
                                                         {
                                                            RaiseChannelEvent(@event);
                                                         }
                                                         catch
                                                         {
                                                         }

                                                         return @event;
                                                      }
                                                      void _(
                                                         Exception exception,
                                                         TimeSpan  Duration)
                                                      {
                                                         // Parsed here for layout only. A static path matches
                                                         // no case below, so only its class Name line
                                                         // appears.
                                                         var target = pars.Path.Create(path);

                                                         // The Object tree has a single Class branch, already
                                                         // closed with '└', so its children are indented with
                                                         // spaces rather than '│'.
                                                         var body = _Log.Warn().Header(_Name + ": GET", "Failed").
                                                                         Line("Time consumed", Duration).Line("Object:").
                                                                         Line("└─ Class").Line("   ├─ Name",
                                                                                               target.Class);

                                                         switch (target)
                                                         {
                                                            case pars.Path.Singleton singleton:
                                                               body = body.Line("   └─ Instance", "Singleton");
                                                               break;
                                                            case pars.Path.Instance Instance:
                                                               // Key lines are indented nine spaces to sit beneath
                                                               // the Path node of the closed Class branch.
                                                               body = body.Line("   └─ Instance").Line("      └─ Path");

                                                               (String Name, String Value, Boolean IsLast) TupleOf(
                                                                  KeyValuePair<String, String> pair,
                                                                  int                          index) =>
                                                                  (pair.Key,
                                                                   pair.Value,
                                                                   index == Instance.Key.Count - 1);

                                                               Log.Log.node.Body ApplyBodyFor(
                                                                  Log.Log.node.Body fluent,
                                                                  (String Name, String Value, Boolean IsLast) tuple)
                                                               {
                                                                  return fluent.Line(
                                                                                     $"         {(tuple.IsLast ? "└" : "├")}─ '{tuple.Name}'",
                                                                                     tuple.Value ?? "");
                                                               }

                                                               // Aggregate adds one line per key, giving '└' to the
                                                               // key at index Count - 1.
                                                               Instance.Key.Select(TupleOf).Aggregate(body,
                                                                                                      ApplyBodyFor);
                                                               break;
                                                         }

                                                         // The entry ends with the exception's runtime type
                                                         // and quoted message, then Commit.
                                                         body.Line("Exception:").
                                                              Line("├─ Type", exception.GetType().ToString()).
                                                              Line("└─ Message", $"'{exception.Message}'").Commit();
                                                      }
                                                   },
                                                   CancellationToken.None,
                                                   TaskCreationOptions.None,
                                                   _Scheduler).Unwrap().ContinueWith(outcome => outcome.Result,
                                                                             cancellation,
                                                                             TaskContinuationOptions.None,
                                                                             _Scheduler).ContinueWith(outcome =>
                                                                                                      {
                                                                                                         // Disposes the completed middle task after reading
                                                                                                         // it, then returns Cancelled with a null exception
                                                                                                         // when that task was cancelled, or its Outcome
                                                                                                         // otherwise.
                                                                                                         using (outcome)
                                                                                                         {
                                                                                                            return (outcome.
                                                                                                                       IsCanceled) ?
                                                                                                                      Cancelled
                                                                                                                         (outcome
                                                                                                                             .
                                                                                                                             Exception) :
                                                                                                                      outcome
                                                                                                                         .
                                                                                                                         Result;
                                                                                                         }
                                                                                                      },
                                                                                                      CancellationToken.
                                                                                                         None,
                                                                                                      TaskContinuationOptions.
                                                                                                         None,
                                                                                                      _Scheduler);
      }

      private static Apus.Outcome Success() => new Local.Outcome(OutcomeKind.Success);

      /// <summary>
      /// Kind Cancel with the exception that ended the work. When it is called from a final
      /// continuation, that exception is a cancelled task's Exception and therefore null.
      /// </summary>
      private static Apus.Outcome Cancelled(
         Exception exception) => new Local.Outcome(OutcomeKind.Cancel, exception);

      /// <summary>
      /// Kind Fail, carrying the exception exactly as it came out of the operation body.
      /// </summary>
      private static Apus.Outcome Failure(
         Exception exception) => new Local.Outcome(OutcomeKind.Fail, exception);
   }
}
