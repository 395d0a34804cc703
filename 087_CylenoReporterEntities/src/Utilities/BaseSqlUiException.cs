/*
 * Base for SQL-related UI exceptions, all created with one fixed HTTP code. MakeException maps any
 * exception to the most specific subtype: unreachable server, authentication failure, failed
 * migration or a general SQL error. The three Is* helpers test the exception and its direct inner
 * exception against shared error-number lists, checking both the top-level number and every entry
 * in Errors. ToString adds the SQL error details of a wrapped SqlException.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;

using Microsoft.Data.SqlClient;

using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared;

using LogLevel = Serilog.Events.LogEventLevel;

namespace Cyleno.Reporter.Entities.Utilities
{
    public class BaseSqlUiException : BaseUiException
    {
        private const int DefaultHttpCode = 523;

        /// <summary>
        /// Protected, so instances come only from subclasses, normally through MakeException.
        /// </summary>
        protected BaseSqlUiException(string message, Exception innerException = null)
            : base(message, null, innerException, null, DefaultHttpCode)
        {
        }

        [SuppressMessage("ReSharper", "ExceptionNotDocumented")]
        public static BaseSqlUiException MakeException(Exception ex, string migrationName = null)
        {
            if (ex is AggregateException aggregateException)
            {
                // Only one level is unwrapped, and only the first inner exception is used.
                ex = aggregateException.InnerException ?? ex;
            }

            if (ex is BaseSqlUiException baseSqlUiException)
            {
                // An exception that is already mapped is returned unchanged, so exceptions
                // rethrown through several layers are not wrapped twice.
                return baseSqlUiException;
            }

            if (IsNoServerError(ex))
            {
                return new SqlNoServerUiException(ex);
            }

            if (IsServerAuthError(ex))
            {
                return new SqlAuthUiException(ex);
            }

            if (migrationName != null)
            {
                return new SqlMigrationUiException(ex, migrationName);
            }

            return new SqlUiException(ex);
        }

        public static bool IsNoServerError(Exception ex)
        {
            // When no SqlException is found, any InvalidOperationException counts as "no server".
            // A null ex gives false.
            SqlException exception = ex as SqlException ?? ex?.InnerException as SqlException;
            return exception != null
                ? SharedConstants.SqlErrorCodesOnNoServer.Contains(exception.Number) ||
                  exception.Errors?.Cast<SqlError>().Any(e => SharedConstants.SqlErrorCodesOnNoServer.Contains(e.Number)) == true
                : ex is InvalidOperationException;
        }

        public static bool IsServerAuthError(Exception ex)
        {
            // Unlike IsNoServerError, anything that is not a SqlException yields false here.
            SqlException exception = ex as SqlException ?? ex?.InnerException as SqlException;
            return exception != null &&
                   (SharedConstants.SqlErrorCodesAuthErrors.Contains(exception.Number) ||
                    exception.Errors?.Cast<SqlError>().Any(e => SharedConstants.SqlErrorCodesAuthErrors.Contains(e.Number)) == true);
        }

        public static bool IsRetryError(Exception ex)
        {
            SqlException exception = ex as SqlException ?? ex?.InnerException as SqlException;
            return exception != null &&
                   (SharedConstants.SqlErrorCodesForRerun.Contains(exception.Number) ||
                    exception.Errors?.Cast<SqlError>().Any(e => SharedConstants.SqlErrorCodesForRerun.Contains(e.Number)) == true);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            // Details are added only when the direct inner exception is a SqlException. The
            // HResult shown is this wrapper's own, not the inner exception's.
            if (base.InnerException is SqlException exception)
            {
                sb.AppendLine().Append($"\tHResult: 0x{base.HResult:x8}");
                if (exception.Errors?.Count > 0)
                {
                    foreach (SqlError error in exception.Errors)
                    {
                        // Errors numbered 8153 are left out of the listing.
                        if (error.Number != 8153)
                        {
                            sb.AppendLine().Append($"\tSQL Error {error.Number}: {error.Message}");

                            if (!string.IsNullOrEmpty(error.Source))
                            {
                                sb.AppendLine().Append($"\t\tSource: {error.Source}");
                            }

                            if (error.Class > 0)
                            {
                                sb.AppendLine().Append($"\t\tClass: {error.Class}");
                            }

                            // Line numbers 0 and 1 are omitted. Class and State below are shown
                            // only when positive.
                            if (error.LineNumber > 1)
                            {
                                sb.AppendLine().Append($"\t\tLineNumber: {error.LineNumber}");
                            }

                            if (!string.IsNullOrEmpty(error.Procedure))
                            {
                                sb.AppendLine().Append($"\t\tProcedure: {error.Procedure}");
                            }

                            if (error.State > 0)
                            {
                                sb.AppendLine().Append($"\t\tState: {error.State}");
                            }
                        }
                    }
                }
            }

            return sb.ToString();
        }
    }
}
