/*
 * Strips wrapper exceptions until the exception that carries the real cause is reached. Unwrap
 * loops, peeling one layer per pass: a single-item AggregateException, any
 * TargetInvocationException, and an HttpRequestException whose inner exception is a WebException.
 * For example, AggregateException(TargetInvocationException(IOException)) comes back as the
 * IOException.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Reflection;

namespace Cyleno.ServiceNow.Client
{
    internal static class ExceptionExtensions
    {
        public static Exception Unwrap(this Exception exception)
        {
            while (true)
            {
                if (exception == null)
                {
                    return null;
                }
                else if (exception is AggregateException ae)
                {
                    // Only a one-item aggregate is opened; with zero or several inner exceptions
                    // the aggregate itself is returned, since no single cause can be picked.
                    if (ae.InnerExceptions.Count == 1)
                    {
                        exception = ae.InnerExceptions[0];
                    }
                    else
                    {
                        break;
                    }
                }
                else if (exception is TargetInvocationException tie)
                {
                    // The inner exception may be null, in which case the next pass returns null.
                    exception = tie.InnerException;
                }
                else if (exception is HttpRequestException hre && exception.InnerException is WebException we)
                {
                    exception = we;
                }
                else
                {
                    break;
                }
            }

            return exception;
        }
    }
}
