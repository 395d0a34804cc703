/*
 * Extension methods that layer behaviour over a Response's stream of blocks and turn it into
 * units. Wrapper types (Handler, Disposable, Customized) each hold an inner response and forward
 * Id, Dismiss or Result to it, and the builders rebuild a chain so that a Disposable stays
 * outermost. Enumeration runs through Private.Enumerator: it reads the blocks of the unwrapped
 * response, yields the units of each portion, and passes each issue to the caller's function
 * together with a base handler. That base is the Handler's function, or a retry. A failed handler
 * call resolves the issue with abort and is rethrown, wrapped, once the stream ends. Select
 * overloads then map units through async selectors with a running index.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.DM.Requester.Issues.Break;

namespace Cyleno.DM.Requester;

public static class ResponseExtension
{
   /// <summary>
   /// Strips a single wrapper layer only; a wrapper nested inside another wrapper is returned still
   /// wrapped.
   /// </summary>
   private static Response Unwrap(this Response response)
   {
      return response is Private.Wrapper wrapper ? wrapper.Response : response;
   }


#region Generic

#region Iteration

   /// <summary>
   /// Turns a throwing handler into a returned exception (null on success), so callers can resolve
   /// the issue with abort before deciding to rethrow.
   /// </summary>
   private static async Task<Exception> Call(this Func<Issue, Task> function, Issue issue)
   {
      try
      {
         await function(issue);
      }
      catch (Exception exception)
      {
         return exception;
      }
      return null;
   }

   /// <summary>
   /// Enumerates the inner response of a Disposable with the given handler. Once enumeration ends
   /// or is abandoned, the wrapper is disposed, which dismisses the inner response, unless the
   /// inner response itself implements IAsyncDisposable.
   /// </summary>
   private static async IAsyncEnumerable<Unit> Units(this Private.Disposable disposable,
      Func<Issue, Func<Issue, Task>, Task> function)
   {
      try
      {
         await foreach (Unit unit in disposable.Response.Enumerate(function))
         {
            yield return unit;
         }
      }
      finally
      {
         if (disposable.Response is not IAsyncDisposable)
         {
            await ((IAsyncDisposable)disposable).DisposeAsync();
         }
      }
   }

   /// <summary>
   /// Advances response.Result directly rather than a fresh enumerator, so two readers of the same
   /// response split its blocks between them instead of each seeing all of them.
   /// </summary>
   public static async IAsyncEnumerable<Block> Blocks(this Response response,
      [EnumeratorCancellation] CancellationToken cancellation = default)
   {
      while (await response.Result.MoveNextAsync())
      {
         yield return response.Result.Current;
      }
   }

   /// <summary>
   /// Shared core of the public Enumerate overloads; the constructor callback decides how issues
   /// are handled.
   /// </summary>
   private static async IAsyncEnumerable<Unit> Enumerate(this Response response,
      Func<Response, Private.Enumerator> constructor, [EnumeratorCancellation] CancellationToken cancellation = default)
   {
      Private.Enumerator enumerator = constructor(response);
      try
      {
         while (await enumerator.MoveNextAsync())
         {
            // After cancellation the loop keeps advancing without yielding, so the remaining
            // issues are still handled; the token is thrown after the finally block.
            if (cancellation.IsCancellationRequested) continue;
            yield return enumerator.Current;
         }
      }
      finally
      {
         // Draining the enumerator on early exit (break, exception or dispose) lets Enumeration
         // finish, so later issues are still resolved and no block is left unread.
         enumerator.Interrupted = true;
         while (await enumerator.MoveNextAsync())
         {
            // ignored
         }
         int total = enumerator.Total;
         int skiped = enumerator.Skiped;
      }
      cancellation.ThrowIfCancellationRequested();
   }

   /// <summary>
   /// Resolves to the CancellationToken overload, so issues fall through to the base handler alone.
   /// </summary>
   public static IAsyncEnumerable<Unit> Enumerate(this Response response)
   {
      return response.Enumerate(CancellationToken.None);
   }

   public static IAsyncEnumerable<Unit> Enumerate(this Response response,
      CancellationToken cancellation = default)
   {
      return response.Enumerate(t => new Private.Enumerator(t, cancellation), cancellation);
   }

   public static IAsyncEnumerable<Unit> Enumerate(this Response response,
      Func<Issue, Task> function)
   {
      return response.Enumerate(function, CancellationToken.None);
   }

   /// <summary>
   /// The function replaces the base handler entirely; the wrapping Enumerator constructor drops
   /// the base argument.
   /// </summary>
   public static IAsyncEnumerable<Unit> Enumerate(this Response response,
      Func<Issue, Task> function,
      CancellationToken cancellation)
   {
      return response.Enumerate(t => new Private.Enumerator(t, function, cancellation), cancellation);
   }

   public static IAsyncEnumerable<Unit> Enumerate(this Response response,
      Func<Issue, Func<Issue, Task>, Task> function)
   {
      return response.Enumerate(function, CancellationToken.None);
   }

   /// <summary>
   /// The function receives the base handler (a Handler's function, or retry) and may call it to
   /// delegate.
   /// </summary>
   public static IAsyncEnumerable<Unit> Enumerate(this Response response,
      Func<Issue, Func<Issue, Task>, Task> function,
      CancellationToken cancellation)
   {
      return response.Enumerate(t => new Private.Enumerator(t, function, cancellation), cancellation);
   }

   /// <summary>
   /// Feedback-based iteration: portions yield their units, and each Feedback block is answered
   /// with the function's reply. Block kinds other than Portion and Feedback are skipped.
   /// </summary>
   public static async IAsyncEnumerable<Unit> Enumerate(this Response response,
      Func<Feedback, Task<Reply>> function)
   {
      await using IAsyncEnumerator<Block> enumerator = response.Blocks().GetAsyncEnumerator();

      while (await enumerator.MoveNextAsync())
      {
         Block block = enumerator.Current;
         switch (block)
         {
            case Portion portion:
               foreach (Unit unit in portion)
               {
                  yield return unit;
               }

               break;
            case Feedback feedback:
            {
               Reply reply;
               try
               {
                  reply = await function(feedback);
               }
               catch (Exception exception)
               {
                  // Any exception from the reply function ends the enumeration, wrapped so callers
                  // can tell handler failures from stream failures.
                  throw new RequesterIssueHandlingException(exception);
               }

               // Reply.Internal.Unknown means no choice was made, so the feedback's own default
               // reply is sent instead.
               if (reply is Reply.Internal.Unknown)
               {
                  await feedback.Reply(await feedback.Default());
               }
               else
               {
                  await feedback.Reply(reply);
               }

               break;
            }
         }
      }
   }

#endregion


#region Transformation

   public static IAsyncEnumerable<TResult> Select<TResult>(this IAsyncEnumerable<Unit> response,
      Func<Unit, Task<TResult>> selector)
   {
      return response.Select((unit, _) => selector(unit));
   }

   /// <summary>
   /// Maps units in order with a zero-based index. If the selector throws synchronously, later
   /// units are still read but not transformed, and the stored exception is thrown after the source
   /// is fully drained. Example: five units, selector throws at index 2: results 0 and 1 are
   /// yielded, units 3 and 4 are read and dropped, then the exception surfaces. Exceptions from the
   /// awaited task propagate at once.
   /// </summary>
   public static async IAsyncEnumerable<TResult> Select<TResult>(this IAsyncEnumerable<Unit> response,
      Func<Unit, int, Task<TResult>> selector)
   {
      Exception transform = null;
      int count = 0;

      await using (IAsyncEnumerator<Unit> enumerator = response.GetAsyncEnumerator())
      {
         while (await enumerator.MoveNextAsync())
         {
            Unit current = enumerator.Current;
            // Keeps draining the source after a failure instead of stopping.
            if (transform is not null) continue;
            // The index counts only units handed to the selector, so it matches the number of
            // selector calls.
            int id = count++;
            if (!Transform(current, id, selector, out Task<TResult> task, out transform)) continue;
            yield return await task;
         }
      }

      if (transform is not null)
         throw transform;
   }

   public static IAsyncEnumerable<TResult> Select<TContext, TResult>(this IAsyncEnumerable<Unit> response,
      TContext context, Func<TContext, Unit, Task<TResult>> selector)
   {
      return response.Select(context, (context2, unit, _) => selector(context2, unit));
   }

   /// <summary>
   /// Same draining and error rules as the context-free indexed Select, with the context passed
   /// through to each selector call.
   /// </summary>
   public static async IAsyncEnumerable<TResult> Select<TContext, TResult>(this IAsyncEnumerable<Unit> response,
      TContext context, Func<TContext, Unit, int, Task<TResult>> selector)
   {
      Exception transform = null;
      int count = 0;

      await using (IAsyncEnumerator<Unit> enumerator = response.GetAsyncEnumerator())
      {
         while (await enumerator.MoveNextAsync())
         {
            Unit current = enumerator.Current;
            if (transform is not null) continue;
            int id = count++;
            if (!Transform(context, current, id, selector, out Task<TResult> task, out transform)) continue;
            yield return await task;
         }
      }

      if (transform is not null)
         throw transform;
   }

#endregion

#endregion

#region Specific

#region Handling

   /// <summary>
   /// A Handler is rebuilt over its inner response, so the new function replaces the old one rather
   /// than stacking. A Disposable is rebuilt around a handled inner response, which keeps disposal
   /// outermost.
   /// </summary>
   public static Response Handle(this Response response, Func<Issue, Task> function)
   {
      return response switch
      {
         Private.Handler wrapper => new Private.Handler(wrapper.Response, function),
         Private.Disposable disposable => new Private.Disposable(disposable.Response.Handle(function)),
         _ => new Private.Handler(response, function)
      };
   }

   public static async Task<Response> Handle(this Task<Response> response, Func<Issue, Task> function)
   {
      return (await response).Handle(function);
   }

   /// <summary>
   /// Chains handlers: over an existing Handler, the new function receives the previous function as
   /// its base. Otherwise the base is a no-op that completes at once.
   /// </summary>
   public static Response Handle(this Response response, Func<Issue, Func<Issue, Task>, Task> function)
   {
      return response switch
      {
         Private.Handler wrapper => new Private.Handler(wrapper.Response,
            issue => function(issue, wrapper.Function)),
         Private.Disposable disposable => new Private.Disposable(disposable.Response.Handle(function)),
         _ => new Private.Handler(response, issue => function(issue, _ => Task.CompletedTask))
      };
   }

   public static async Task<Response> Handle(this Task<Response> response,
      Func<Issue, Func<Issue, Task>, Task> function)
   {
      return (await response).Handle(function);
   }

   /// <summary>
   /// Wraps the response so that async disposal dismisses it, at most once.
   /// </summary>
   public static Response Disposable(this Response response)
   {
      return new Private.Disposable(response);
   }

   public static async Task<Response> Disposable(this Task<Response> response)
   {
      return (await response).Disposable();
   }

   /// <summary>
   /// Hands the response out and returns it as IAsyncDisposable, or null when it doesn't implement
   /// that interface. An await using on null is allowed and does nothing.
   /// </summary>
   public static IAsyncDisposable Use(this Response response, out Response Response)
   {
      return (Response = response) as IAsyncDisposable;
   }

#endregion

#region Dismissing Customization

   /// <summary>
   /// Applies the customization inside a Disposable wrapper, so disposal still goes through the
   /// customized Dismiss.
   /// </summary>
   private static Response Customize(this Response response,
      Func<Response, Private.Customized> constructor)
   {
      return response is Private.Disposable disposable
         ? new Private.Disposable(constructor(disposable.Response))
         : constructor(response);
   }

   /// <summary>
   /// The dismiss function runs in place of the inner Dismiss, and the inner response is then
   /// dismissed anyway.
   /// </summary>
   public static Response Customize(this Response response, Func<Task> dissmis)
   {
      return response.Customize(t => Private.Customized.Create(t, dissmis));
   }

   public static async Task<Response> Customize(this Task<Response> response, Func<Task> dissmis)
   {
      return (await response).Customize(dissmis);
   }

   public static Response Customize<T>(this Response response, T context, Func<T, Task> dissmis)
   {
      return response.Customize(t => Private.Customized.Create(context, t, dissmis));
   }

   public static async Task<Response> Customize<T>(this Task<Response> response,
      T context, Func<T, Task> dissmis)
   {
      return (await response).Customize(context, dissmis);
   }

   /// <summary>
   /// The dismiss function receives a callback that dismisses the inner response. If it never calls
   /// it, the inner response is dismissed afterwards anyway.
   /// </summary>
   public static Response Customize(this Response response,
      Func<Func<Task>, Task> dissmis)
   {
      return response.Customize(t => Private.Customized.Create(t, dissmis));
   }

   public static async Task<Response> Customize(this Task<Response> response,
      Func<Func<Task>, Task> dissmis)
   {
      return (await response).Customize(dissmis);
   }

   public static Response Customize<T>(this Response response, T context, Func<T, Func<Task>, Task> dissmis)
   {
      return response.Customize(t => Private.Customized.Create(context, t, dissmis));
   }

   public static async Task<Response> Customize<T>(this Task<Response> response,
      T context, Func<T, Func<Task>, Task> dissmis)
   {
      return (await response).Customize(context, dissmis);
   }

#endregion

#region Helpers

   /// <summary>
   /// Catches only exceptions thrown while creating the task; a fault inside the returned task
   /// surfaces when the caller awaits it. Exactly one out value is non-null, matching the return
   /// value.
   /// </summary>
   internal static bool Transform<TResult>(Unit unit, int id, Func<Unit, int, Task<TResult>> selector,
      [NotNullWhen(true)] out Task<TResult> result, [NotNullWhen(false)] out Exception exception)
   {
      try
      {
         result = selector(unit, id);
         exception = null;
         return true;
      }
      catch (Exception exc)
      {
         result = null;
         exception = exc;
         return false;
      }
   }

   /// <summary>
   /// Context-carrying twin of the Transform above, with the same rules for the out values.
   /// </summary>
   internal static bool Transform<TContext, TResult>(TContext context, Unit unit, int id,
      Func<TContext, Unit, int, Task<TResult>> selector, [NotNullWhen(true)] out Task<TResult> result,
      [NotNullWhen(false)] out Exception exception)
   {
      try
      {
         result = selector(context, unit, id);
         exception = null;
         return true;
      }
      catch (Exception exc)
      {
         result = null;
         exception = exc;
         return false;
      }
   }

#endregion

#endregion

#region Inherited

#region Private

   private static class Private
   {
      /// <summary>
      /// Base state for enumerators: the response being read and the token passed to its
      /// enumeration.
      /// </summary>
      public abstract class Receptacle
      {
         protected readonly Response _Response;
         protected readonly CancellationToken _Cancellation;

         protected Receptacle(Response response, CancellationToken cancellation)
         {
            _Response = response;
            _Cancellation = cancellation;
         }
      }

      /// <summary>
      /// Adapts Enumeration to IAsyncEnumerator&lt;Unit&gt; and counts how many units are read
      /// through Current, and how many of those are read after Interrupted is set.
      /// </summary>
      public class Enumerator : Receptacle, IAsyncEnumerator<Unit>
      {
         private readonly IAsyncEnumerator<Unit> _Source;
         private bool _Interrupted;
         private int _Total;
         private int _Skiped;

         /// <summary>
         /// Fallback base handler when the response isn't a Handler: every issue is resolved with a
         /// retry.
         /// </summary>
         private static Task Default(Issue issue)
         {
            return issue.Resolve(Solution.Retry());
         }

         /// <summary>
         /// Reads the unwrapped response, so a Handler's own Process pass is bypassed and its
         /// function is passed as the base argument instead. The exception variable holds the
         /// outcome of the most recent handler call, and a later successful call clears it.
         /// </summary>
         private async IAsyncEnumerable<Unit> Enumeration(Func<Issue, Func<Issue, Task>, Task> function)
         {
            // A Disposable response is enumerated through Units, which also takes care of its
            // disposal.
            if (this._Response is Disposable disposable)
            {
               await foreach (Unit unit in disposable.Units(function))
               {
                  yield return unit;
               }
               yield break;
            }

            Exception exception = null;

            await foreach (Block block in this._Response.Unwrap().Blocks())
            {
               switch (block)
               {
                  // ReSharper disable once EnforceForeachStatementBraces
                  case Portion portion:
                     foreach (Unit unit in portion)
                     {
                        yield return unit;
                     }

                     break;
                  case Issue issue:
                  {
                     switch (issue)
                     {
                        // After a handler failure, an abortion issue is accepted rather than
                        // passed to the handler again.
                        case Abortion abortion when exception is not null:
                           // ReSharper disable once EnforceAwaitBraces
                           await abortion.Accept();
                           break;
                        default:
                        {
                           exception = await Call(function, issue,
                              this._Response is Handler proxy ? proxy.Function : Default);
                           // A failed handler leaves the issue unresolved, so it is aborted here
                           // before enumeration goes on.
                           if (exception is not null)
                           {
                              // ReSharper disable once EnforceAwaitBraces
                              await issue.Resolve(Solution.Abort());
                           }

                           break;
                        }
                     }

                     break;
                  }
               }
            }

            if (exception is not null) throw new RequesterIssueHandlingException(exception);
         }

         public Enumerator(Response response, CancellationToken cancellation) :
            this(response, (issue, @base) => @base(issue), cancellation)
         {
         }

         public Enumerator(Response response, Func<Issue, Task> function, CancellationToken cancellation) :
            this(response, (issue, @base) => function(issue), cancellation)
         {
         }

         /// <summary>
         /// The source is created at once, but an async iterator's body doesn't run until the first
         /// MoveNextAsync.
         /// </summary>
         public Enumerator(Response response, Func<Issue, Func<Issue, Task>, Task> function,
            CancellationToken cancellation) : base(response, cancellation)
         {
            this._Source = Enumeration(function).GetAsyncEnumerator(cancellation);
         }

         public Unit Current
         {
            get
            {
               // Every read of Current counts, so reading it twice for one unit counts twice.
               this._Total += 1;
               if (this._Interrupted) this._Skiped += 1;
               return this._Source.Current;
            }
         }

         public ValueTask<bool> MoveNextAsync()
         {
            return this._Source.MoveNextAsync();
         }

         public ValueTask DisposeAsync()
         {
            IAsyncDisposable enumaerable = this._Source;
            return enumaerable is null ? ValueTask.CompletedTask : enumaerable.DisposeAsync();
         }

         public bool Interrupted
         {
            set
            {
               this._Interrupted = value;
            }
         }

         public int Total
         {
            get => this._Total;
         }

         public int Skiped
         {
            get => this._Skiped;
         }

         /// <summary>
         /// Like the Func extension Call above, but passes the base handler to the function.
         /// </summary>
         internal static async Task<Exception> Call(Func<Issue, Func<Issue, Task>, Task> function, Issue issue,
            Func<Issue, Task> upper)
         {
            try
            {
               await function(issue, upper);
            }
            catch (Exception exception)
            {
               return exception;
            }
            return null;
         }
      }

      /// <summary>
      /// Forwards identity and dismissal to the wrapped response; subclasses decide what Result
      /// yields.
      /// </summary>
      public abstract class Wrapper : Response
      {
         protected readonly Response _Response;

         protected Wrapper(Response response)
         {
            this._Response = response;
         }

         public override Identity Id
         {
            get => this._Response.Id;
         }

         public override Task Dismiss()
         {
            return this._Response.Dismiss();
         }

         public Response Response
         {
            get => this._Response;
         }
      }

      /// <summary>
      /// Result is forwarded unchanged; only disposal differs from the inner response.
      /// </summary>
      public class Disposable : Wrapper, IAsyncDisposable
      {
         private        bool _Disposed;

         public Disposable(Response response) : base(response)
         {
         }

         internal override IAsyncEnumerator<Block> Result
         {
            get => this._Response.Result;
         }

         ValueTask IAsyncDisposable.DisposeAsync()
         {
            // The flag makes a second dispose a no-op, so the inner response is dismissed at most
            // once through this wrapper.
            if (this._Disposed) return ValueTask.CompletedTask;
            this._Disposed = true;
            return new ValueTask(this._Response.Dismiss());
         }
      }

      /// <summary>
      /// Filters the inner block stream: every issue goes to the function and is withheld, and all
      /// other blocks pass through.
      /// </summary>
      public class Handler : Wrapper
      {
         private readonly Func<Issue, Task> _Function;

         public Handler(Response response, Func<Issue, Task> function) : base(response)
         {
            this._Function = function;
            // Process is an async iterator, so building it here runs no code. The single
            // enumerator is stored and reused for every read of Result.
            this.Result = Process();
         }

         internal override IAsyncEnumerator<Block> Result { get; }

         public Func<Issue, Task> Function
         {
            get => this._Function;
         }

         private async IAsyncEnumerator<Block> Process()
         {
            Exception exception = null;
            await using (IAsyncEnumerator<Block> enumerator = this._Response.Blocks().GetAsyncEnumerator())
            {
               while (await enumerator.MoveNextAsync())
               {
                  Block block = enumerator.Current;
                  switch (block)
                  {
                     case Issue issue:
                     {
                        switch (issue)
                        {
                           // After a handler failure, pending abortions are accepted so the stream
                           // can finish before the failure is rethrown.
                           case Abortion abortion when exception is not null:
                              await abortion.Accept();
                              break;
                           default:
                           {
                              exception = await this._Function.Call(issue);
                              if (exception is not null)
                              {
                                 // ReSharper disable once EnforceAwaitBraces
                                 await issue.Resolve(Solution.Abort());
                              }
                              break;
                           }
                        }
                        break;
                     }
                     default:
                        yield return block;
                        break;
                  }
               }
            }

            if (exception is not null) throw new RequesterIssueHandlingException(exception);
         }
      }

      /// <summary>
      /// Replaces Dismiss with a user function and guarantees the inner response is dismissed even
      /// if that function skips or fails to call the base callback.
      /// </summary>
      public abstract class Customized : Wrapper
      {
         private const string _Message = "The customized function 'Dismiss' has threw an exception.";

         private readonly Func<Task> _Dismiss;
         private          bool       _Dismissed;

         protected Customized(Response response, Func<Func<Task>, Task> dismiss) : base(response)
         {
            // The base callback sets _Dismissed only after the inner dismiss completes, so a
            // failed inner dismiss is retried by the fallback in Dismiss.
            this._Dismiss = () => dismiss(async () =>
            {
               await this._Response.Dismiss();
               this._Dismissed = true;
            });
         }

         public static Customized Create(Response response, Func<Task> dismiss)
         {
            return new Private.Customized(response, dismiss);
         }

         public static Customized Create(Response response, Func<Func<Task>, Task> dismiss)
         {
            return new Private.Customized(response, dismiss);
         }

         public static Customized Create<T>(T context, Response response, Func<T, Task> dismiss)
         {
            return new Private.Customized<T>(context, response, dismiss);
         }

         public static Customized Create<T>(T context, Response response, Func<T, Func<Task>, Task> dismiss)
         {
            return new Private.Customized<T>(context, response, dismiss);
         }

         internal override IAsyncEnumerator<Block> Result
         {
            get => this._Response.Result;
         }

         /// <summary>
         /// Collects failures from the custom function and from the fallback inner dismiss.
         /// Example: both throw, so an AggregateException of the two is thrown; if only one throws,
         /// that exception is rethrown as is.
         /// </summary>
         public override async Task Dismiss()
         {
            List<Exception> Exceptions = new List<Exception>();

            try
            {
               try
               {
                  await this._Dismiss();
               }
               catch (Exception exception)
               {
                  Exceptions.Add(exception);
               }
            }
            finally
            {
               // Runs when the custom function never called its base callback, or when that
               // callback failed before setting the flag.
               if (!this._Dismissed)
               {
                  try
                  {
                     await this._Response.Dismiss();
                  }
                  catch (Exception exception)
                  {
                     Exceptions.Add(exception);
                  }
               }
            }

            if (Exceptions.Count > 0)
            {
               throw Exceptions.Count == 1 ? Exceptions.First() : new AggregateException(Exceptions);
            }
         }

         private static class Private
         {
            public class Customized : ResponseExtension.Private.Customized
            {
               /// <summary>
               /// A function without a base callback ignores it, so the inner response is always
               /// dismissed by the fallback after it.
               /// </summary>
               public Customized(Response response, Func<Task> dismiss) : base(response, _ => dismiss())
               {
               }

               public Customized(Response response, Func<Func<Task>, Task> dismiss) : base(response, dismiss)
               {
               }
            }

            public class Customized<T> : ResponseExtension.Private.Customized
            {
               /// <summary>
               /// The context is captured once here and passed to every dismiss call.
               /// </summary>
               public Customized(T context, Response response, Func<T, Task> dismiss) : base(response,
                  _ => dismiss(context))
               {
               }

               public Customized(T context, Response response, Func<T, Func<Task>, Task> dismiss) : base(response,
                  @base => dismiss(context, @base))
               {
               }
            }
         }
      }
   }

#endregion

#endregion
}
