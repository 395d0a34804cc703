/*
 * Routes SQL Server info messages (PRINT output and low-severity errors) into the "SqlMessage"
 * logger. There are two ways to attach the handler. RegisterNotifications hooks one connection for
 * the lifetime of the returned IDisposable. As an EF connection interceptor, the class hooks each
 * SqlConnection when it opens and unhooks it when it closes or fails. Other connection types are
 * ignored throughout.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Data.Common;

using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore.Diagnostics;

using Cyleno.StructuredLogging;

using LogLevel = Serilog.Events.LogEventLevel;

using Cyleno.Reporter.Shared;
using Serilog.Events;

namespace Cyleno.Reporter.Entities.Utilities
{

    public class DbRequestsMessages : DbConnectionInterceptor
    {
        /// <summary>
        /// This logger is shared by every connection, since the handler is static.
        /// </summary>
        private static readonly Serilog.ILogger Log = LogProvider.GetLogger("SqlMessage", null, LogLevel.Information);

        /// <summary>
        /// The caller must dispose the result to unhook the handler. Non-SQL Server connections get
        /// null and no handler.
        /// </summary>
        public static IDisposable RegisterNotifications(DbConnection connection)
        {
            if (connection is SqlConnection sqlConnection)
            {
                sqlConnection.InfoMessage += OnInfoMessage;
                return new DisposeWrapper(sqlConnection);
            }

            return null;
        }

        private static void OnInfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            // A message with no error entries is logged at Information as-is.
            if (e.Errors == null || e.Errors.Count == 0)
            {
                Log.Info(e.Message);
                return;
            }

            // Each error's severity class is mapped to a level, and the highest one wins. For
            // example, classes 10 and 16 give Warning, and class 0 falls to the default,
            // Information.
            LogEventLevel logLevel = e.Errors.Cast<SqlError>().Max(error =>
                error.Class switch
                {
                    > 0 and <= 10 => LogEventLevel.Information,
                    > 10 and <= 17 => LogEventLevel.Warning,
                    > 17 => LogEventLevel.Error,
                    _ => LogEventLevel.Information
                });

            StringBuilder sb = new StringBuilder();
            // The overall message is prefixed only when it differs from the first error's message,
            // so a single-error notice is not printed twice.
            if (!e.Message.EqualsInv(e.Errors.Cast<SqlError>().FirstOrDefault()?.Message))
            {
                sb.Append(e.Message);
            }

            foreach (SqlError error in e.Errors)
            {
                // Every error after the first, or every error when a prefix was written, starts on
                // a new tab-indented line.
                if (sb.Length > 0) //new line
                {
                    sb.AppendLine().Append('\t');
                }

                sb.Append($"{error.Message} \t\tNumber {error.Number} In {error.Procedure}:{error.LineNumber}");
            }

            Log.Write(logLevel, sb.ToString());
        }

        private class DisposeWrapper : IDisposable
        {
            private readonly SqlConnection _connection;

            public DisposeWrapper(SqlConnection connection)
            {
                _connection = connection;
            }
            public void Dispose()
            {
                // This removes only the handler added by RegisterNotifications.
                _connection.InfoMessage -= OnInfoMessage;
            }
        }

        public override InterceptionResult ConnectionOpening(DbConnection connection, ConnectionEventData eventData, InterceptionResult result)
        {
            // The handler is attached on each open and paired with the removals in the closed and
            // failed overrides.
            if (connection is SqlConnection sqlConnection)
            {
                sqlConnection.InfoMessage += OnInfoMessage;
            }

            return result;
        }

        public override async ValueTask<InterceptionResult> ConnectionOpeningAsync(
            DbConnection connection,
            ConnectionEventData eventData,
            InterceptionResult result,
            CancellationToken cancel = default)
        {
            if (connection is SqlConnection sqlConnection)
            {
                sqlConnection.InfoMessage += OnInfoMessage;
            }

            return result;
        }

        /// <summary>
        /// Unhooking on close means a reopened pooled connection object does not gather an extra
        /// handler each time.
        /// </summary>
        public override void ConnectionClosed(DbConnection connection, ConnectionEndEventData eventData)
        {
            if (connection is SqlConnection sqlConnection)
            {
                sqlConnection.InfoMessage -= OnInfoMessage;
            }
        }

        public override async Task ConnectionClosedAsync(DbConnection connection, ConnectionEndEventData eventData)
        {
            if (connection is SqlConnection sqlConnection)
            {
                sqlConnection.InfoMessage -= OnInfoMessage;
            }
        }

        public override void ConnectionFailed(DbConnection connection, ConnectionErrorEventData eventData)
        {
            if (connection is SqlConnection sqlConnection)
            {
                sqlConnection.InfoMessage -= OnInfoMessage;
            }
        }

        public override async Task ConnectionFailedAsync(DbConnection connection, ConnectionErrorEventData eventData, CancellationToken cancellationToken = default)
        {
            if (connection is SqlConnection sqlConnection)
            {
                sqlConnection.InfoMessage -= OnInfoMessage;
            }

        }
    }
}
