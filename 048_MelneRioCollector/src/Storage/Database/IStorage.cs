/*
 * Declares query execution over a database context of type T for storage code in this assembly.
 * Every overload takes a callback that receives a T and a CancellationToken and returns a
 * Response. The overloads differ along three lines: blocking or Task-returning, zero to two extra
 * typed arguments handed to the callback, and whether a TimeSpan delay and a caller's
 * CancellationToken are supplied. Nothing is shared between calls through this interface, and no
 * call order is declared.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace MelneRio.Collector.Storage.Database
{
  /// <summary>
  /// Defines T-SQL operation functor 
  /// </summary>
  /// <typeparam name="T">Database connector</typeparam>
  internal interface IStorage<T> where T : DbContext
  {
    #region Execute

    /// <summary>
    /// The shortest form: only the callback is given, with no delay and no caller token.
    /// </summary>
    Response Execute(Func<T, CancellationToken, Response> query);
    Response Execute(Func<T, CancellationToken, Response> query, TimeSpan delay);
    Response Execute(Func<T, CancellationToken, Response> query, CancellationToken cancellation);
    Response Execute(Func<T, CancellationToken, Response> query, TimeSpan delay, CancellationToken cancellation);

    #endregion

    #region ExecuteAsync

    /// <summary>
    /// Task-returning forms of the four overloads above, with the same callback shape and the same
    /// optional delay and token.
    /// </summary>
    Task<Response> ExecuteAsync(Func<T, CancellationToken, Response> query);
    Task<Response> ExecuteAsync(Func<T, CancellationToken, Response> query, TimeSpan delay);
    Task<Response> ExecuteAsync(Func<T, CancellationToken, Response> query, CancellationToken cancellation);
    Task<Response> ExecuteAsync(Func<T, CancellationToken, Response> query, TimeSpan delay, CancellationToken cancellation);

    #endregion

    #region Execute: Generic

    /// <summary>
    /// The parameter value is passed to the callback as its second argument, between the context
    /// and the token, so its type P is checked at compile time.
    /// </summary>
    Response Execute<P>(Func<T, P, CancellationToken, Response> query, P parameter);
    Response Execute<P>(Func<T, P, CancellationToken, Response> query, P parameter, TimeSpan delay);
    Response Execute<P>(Func<T, P, CancellationToken, Response> query, P parameter, CancellationToken cancellation);
    Response Execute<P>(Func<T, P, CancellationToken, Response> query, P parameter, TimeSpan delay, CancellationToken cancellation);

    #endregion

    #region ExecuteAsync

    Task<Response> ExecuteAsync<P>(Func<T, P, CancellationToken, Response> query, P parameter);
    Task<Response> ExecuteAsync<P>(Func<T, P, CancellationToken, Response> query, P parameter, TimeSpan delay);
    Task<Response> ExecuteAsync<P>(Func<T, P, CancellationToken, Response> query, P parameter, CancellationToken cancellation);
    Task<Response> ExecuteAsync<P>(Func<T, P, CancellationToken, Response> query, P parameter, TimeSpan delay, CancellationToken cancellation);

    #endregion

    #region Execute: Generic P2

    /// <summary>
    /// Same as the single-parameter forms, with two typed arguments passed to the callback in the
    /// order given.
    /// </summary>
    Response Execute<P1, P2>(Func<T, P1, P2, CancellationToken, Response> query, P1 parameter1, P2 parameter2);
    Response Execute<P1, P2>(Func<T, P1, P2, CancellationToken, Response> query, P1 parameter1, P2 parameter2, TimeSpan delay);
    Response Execute<P1, P2>(Func<T, P1, P2, CancellationToken, Response> query, P1 parameter1, P2 parameter2, CancellationToken cancellation);
    Response Execute<P1, P2>(Func<T, P1, P2, CancellationToken, Response> query, P1 parameter1, P2 parameter2, TimeSpan delay, CancellationToken cancellation);

    #endregion

    #region ExecuteAsync

    /// <summary>
    /// Task-returning forms of the two-argument overloads.
    /// </summary>
    Task<Response> ExecuteAsync<P1, P2>(Func<T, P1, P2, CancellationToken, Response> query, P1 parameter1, P2 parameter2);
    Task<Response> ExecuteAsync<P1, P2>(Func<T, P1, P2, CancellationToken, Response> query, P1 parameter1, P2 parameter2, TimeSpan delay);
    Task<Response> ExecuteAsync<P1, P2>(Func<T, P1, P2, CancellationToken, Response> query, P1 parameter1, P2 parameter2, CancellationToken cancellation);
    Task<Response> ExecuteAsync<P1, P2>(Func<T, P1, P2, CancellationToken, Response> query, P1 parameter1, P2 parameter2, TimeSpan delay, CancellationToken cancellation);

    #endregion
  }
}
