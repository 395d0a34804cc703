/*
 * Walks exception trees depth first, following InnerException chains and every child of an
 * AggregateException, to collect visited exceptions or to find the first useful result a function
 * returns anywhere in the tree.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Cyleno.Reporter.CachingService.Common.Exceptions;

public interface IExceptionTransformer
{
    Exception? TryTransform(Exception exception);
}

public static class SExceptions
{
    /// <summary>
    ///     Разворачивает иерархию исключений в список по Первое первое исключение в списке.
    /// </summary>
    /// <param name="ex">Исходный исключение</param>
    /// <param name="firstException">Первое исключение не <code>AggregateException</code> исключения в стеке</param>
    /// <param name="firstAggregateException">Первое агрегированное исключения в стеке</param>
    public static void ExpandException
    (
        Exception ex,
        ref Exception? firstException,
        ref Exception? firstAggregateException
    )
    {
        // Each step overwrites the refs, so after the walk firstException holds the last
        // non-aggregate exception visited and firstAggregateException the last aggregate, e.g. A
        // with an inner aggregate of C1 and C2 ends with C2 and that aggregate.
        while (ex != null)
        {
            if (ex is AggregateException aggrEx)
            {
                firstAggregateException = aggrEx;

                foreach (Exception innerEx in aggrEx.InnerExceptions)
                    ExpandException(innerEx, ref firstException, ref firstAggregateException);
                break;
            }

            firstException = ex;
            ex = ex.InnerException!;
        }
    }

    /// <summary>
    /// Same walk, but every visited exception is pushed, so the top of each stack is the last one
    /// reached.
    /// </summary>
    public static void ExpandExceptions(Exception ex, Stack<Exception> exceptions, Stack<AggregateException> aggregateExceptions)
    {
        while (ex != null)
        {
            if (ex is AggregateException aggrEx)
            {
                aggregateExceptions.Push(aggrEx);

                foreach (Exception innerEx in aggrEx.InnerExceptions)
                    ExpandExceptions(innerEx, exceptions, aggregateExceptions);

                break;
            }

            exceptions.Push(ex);
            ex = ex.InnerException!;
        }
    }

    [DebuggerStepThrough]
    public static T CheckArgumentNull<T>(T arg, string argName) where T : class
    {
        if (argName == null) throw new ArgumentNullException(nameof(argName));
        if (arg == null) throw new ArgumentNullException(argName);
        return arg;
    }

    /// <summary>
    /// Returns func's first result that differs from default(T), trying the exception itself, then
    /// aggregate children in order, then the InnerException; results such as null, 0 or false count
    /// as not found.
    /// </summary>
    [DebuggerStepThrough]
    public static T RecursiveTryExecute<T>(Exception ex, Func<Exception, T> func)
    {
        CheckArgumentNull(ex, nameof(ex));
        T res = func(ex);
        if (!IsDefault(res))
            return res;

        AggregateException? aggEx = ex as AggregateException;

        if (aggEx is not null)
        {
            var queryRes = from innerEx in aggEx.InnerExceptions
                           select RecursiveTryExecute(innerEx, func);

            // Aggregate enumerates every child before settling on the first non-default result, so
            // func runs on every branch even after a match.
            return queryRes.Aggregate(default(T)!, (res1, res2) => IsDefault(res1) ? res2 : res1);
        }

        if (ex.InnerException is not null)
        {
            res = RecursiveTryExecute(ex.InnerException, func);

            if (!IsDefault(res))
                return res;
        }

        return default(T)!;
    }

    internal static bool IsDefault<T>(T res) => EqualityComparer<T>.Default.Equals(res, default(T));

}
