/*
 * Runs SOAP calls for derived clients with a bounded retry. Each call is tried up to RetryCount
 * times, sleeping RetryDelay milliseconds after every failure. Each caught exception goes through
 * ProcessException, which either throws to stop retrying or returns the exception to allow another
 * try. A 401 reply makes it reconnect the shared Connection before the next try, and recognized
 * SOAP faults are turned into specific VI exception types and thrown. When Connection is set but
 * reports not connected, the call is skipped with a logged error instead of an exception.
 */
using System;
using System.Net;
using System.Threading;
using Microsoft.Data.SqlClient;
using Utilities;
using VISoap.DataProvider.Interfaces;
using Cyleno.ErrorHandling.Exceptions;
using Cyleno.Visoap;

namespace VISoap.DataProvider.Clients
{
    public abstract class BaseSoapClient<TClient>
    {
        /// <summary>
        /// Milliseconds slept after each failed attempt, including the last one before giving up.
        /// </summary>
        public const int RetryDelay = 3000;
        /// <summary>
        /// Total attempts, not extra retries. With 2, a failing call runs twice and sleeps 3000 ms
        /// after each failure, about 6 seconds before the final throw.
        /// </summary>
        public const int RetryCount = 2;
        /// <summary>
        /// Set by derived clients. When null, the connectivity check and the reconnect on 401 are
        /// skipped and the call runs anyway.
        /// </summary>
        protected ISoapConnection<TClient> Connection;

        protected void ExecuteWithRetry(Action action, string actionName)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            // A disconnected connection turns the call into a logged no-op: the caller gets no
            // exception and cannot tell this from success.
            if (Connection != null && !Connection.IsConnected())
            {
                BaseLog.WriteError("Failed to execute SOAP command \"" + actionName + "\"");
                return;
            }

            int repeatCount = 0;
            Exception exception;
            do
            {
                try
                {
                    action();
                    return;
                }
                catch (Exception e)
                {
                    // Trace: the first failure makes repeatCount 1, so the loop repeats. The
                    // second makes it 2, and the loop ends.
                    ++repeatCount;
                    Thread.Sleep(RetryDelay);
                    // ProcessException may throw instead of returning, which ends the loop at once
                    // with that exception.
                    exception = ProcessException(Connection, e);
                }
            } while (repeatCount < RetryCount);

            if (exception == null)
            {
                throw new InvalidOperationException("ExecuteWithRetry");
            }

            BaseLog.WriteLog("Giving up tries: \"" + VISoapErrorHandling.GetVISoapExceptionMessage(exception) + "\"");
            // Rethrows the exception kept from the last attempt after logging its message.
            throw exception;
        }

        protected TResult ExecuteWithRetry<TResult>(Func<TResult> func, string actionName)
        {
            if (func == null)
            {
                throw new ArgumentNullException("func");
            }

            if (Connection != null && !Connection.IsConnected())
            {
                BaseLog.WriteError("Failed to execute SOAP command \"" + actionName + "\"");
                // Returns default(TResult), such as null for reference types or 0 for int, so
                // callers must handle that value when disconnected.
                return default;
            }

            int repeatCount = 0;
            Exception exception;
            do
            {
                try
                {
                    return func();
                }
                catch (Exception e)
                {
                    ++repeatCount;
                    Thread.Sleep(RetryDelay);
                    exception = ProcessException(Connection, e);
                }
            } while (repeatCount < RetryCount);

            if (exception == null)
            {
                throw new InvalidOperationException("ExecuteWithRetry");
            }

            BaseLog.WriteLog("Giving up tries: \"" + VISoapErrorHandling.GetVISoapExceptionMessage(exception) + "\"");
            throw exception;
        }

        private static Exception ProcessException(ISoapConnection<TClient> connection, Exception e)
        {
            // Database errors and cancellation are rethrown unchanged so they are never retried.
            // The retry sleep has already run by this point.
            if (e is SqlException || e is ThreadAbortException || e is OperationCanceledException)
            {
                throw e;
            }
            var we = e as WebException;
            if (we != null)
            {
                var wr = we.Response as HttpWebResponse;
                // An unauthorized reply is treated as an expired session: reconnect, then return
                // so the loop retries on the new connection.
                if (wr != null && wr.StatusCode == HttpStatusCode.Unauthorized)
                {
                    BaseLog.WriteError(we);

                    if (connection != null)
                    {
                        connection.Reconnect();
                    }

                    return e;
                }
            }
            // ProcessSoapException throws in every branch, so a SOAP fault is never retried.
            if (VISoapErrorHandling.ISSoapException(e))
            {
                ProcessSoapException(e);
                BaseLog.WriteError($"[Soap] Execute failed('{VISoapErrorHandling.GetVISoapExceptionMessage(e)}'). " +
                    $"Trying again in {RetryDelay / 1000} seconds.");
            }
            // Any other exception, such as a web error with a status other than 401, is returned
            // and so gets retried.
            return e;
        }

        /// <summary>
        /// Maps a SOAP fault to the first matching VI exception type, checked in this order, which
        /// matters if a fault passes several IsIt tests. Never returns normally.
        /// </summary>
        private static void ProcessSoapException(Exception e)
        {
            if (VIRestrictedVersionException.IsIt(e))
            {
                throw new VIRestrictedVersionException();
            }
            if (VIPermissionDeniedException.IsIt(e))
            {
                throw new VIPermissionDeniedException(VISoapErrorHandling.GetVISoapExceptionMessage(e), e);
            }
            if (VIInaccessibleDatastoreException.IsIt(e))
            {
                throw new VIInaccessibleDatastoreException(e);
            }
            if (VIInvalidDatastorePathException.IsIt(e))
            {
                throw new VIInvalidDatastorePathException(VISoapErrorHandling.GetVISoapExceptionMessage(e));
            }
            if (VIMethodNotFoundException.IsIt(e))
            {
                throw new VIMethodNotFoundException(VISoapErrorHandling.GetVISoapExceptionMessage(e));
            }
            if (VINonExistentObjectException.IsIt(e))
            {
                throw new VINonExistentObjectException(VISoapErrorHandling.GetVISoapExceptionMessage(e));
            }
            if (VISpecifiedInvalidParameterException.IsIt(e))
            {
                throw new VISpecifiedInvalidParameterException(VISoapErrorHandling.GetVISoapExceptionMessage(e), e);
            }
            if (VIOperationHasTimedOutException.IsIt(e))
            {
                throw new VIOperationHasTimedOutException(VISoapErrorHandling.GetVISoapExceptionMessage(e), e);
            }
            if (VIUnableToCommunicateWithDisconnectedHostException.IsIt(e))
            {
                throw new VIUnableToCommunicateWithDisconnectedHostException(VISoapErrorHandling.GetVISoapExceptionMessage(e), e);
            }
            if (VIUnexpectedOrUnknownTypeException.IsIt(e))
            {
                throw new VIUnexpectedOrUnknownTypeException(VISoapErrorHandling.GetVISoapExceptionMessage(e), e);
            }
            if (VINoHostException.IsIt(e))
            {
                // These two build their message with GetSoapExceptionMessage rather than the VI
                // variant.
                throw new VINoHostException(VISoapErrorHandling.GetSoapExceptionMessage(e), e);
            }
            if (VIInvalidCollectorVersionException.IsIt(e))
            {
                throw new VIInvalidCollectorVersionException(VISoapErrorHandling.GetSoapExceptionMessage(e), e);
            }
            // A 400 WebException escapes unwrapped here. Anything else becomes a generic
            // communication error that wraps the original.
            ProcessIfWebException(e);
            throw new Exception("Virtual infrastructure server communication error", e);
        }

        /// <summary>
        /// Returns silently for non-web exceptions or other status codes, leaving the caller to
        /// wrap them.
        /// </summary>
        private static void ProcessIfWebException(Exception e)
        {
            var we = e as WebException;
            if (we == null)
            {
                return;
            }
            var wr = we.Response as HttpWebResponse;
            if (wr != null && wr.StatusCode == HttpStatusCode.BadRequest)
            {
                throw we;
            }
        }
    }
}
