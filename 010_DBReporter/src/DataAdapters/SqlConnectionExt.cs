using System;
using System.Linq;
using Microsoft.Data.SqlClient;
using Serilog;
using Cyleno.Reporter.Shared;
using Cyleno.StructuredLogging;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wraps a SqlConnection that is opened in the constructor with retries and logs server
    /// messages. Failure state is static and shared by all instances.
    /// </summary>
    public class SqlConnectionExt : IDisposable
    {
        private static readonly ILogger Logger = LogProvider.GetLogger();
        private static DateTime _lastFailDate = DateTime.MinValue;
        private static string _lastConnectionString = string.Empty;
        private static SqlException _lastSqlException = null;
        private static readonly Random RandomInstance = new Random();

        public SqlConnection Connection { get; }

        /// <summary>
        /// The retries of this connection's open; unset, DBProvider.MaxSqlRetryOnFailureCount.
        /// </summary>
        private readonly int? _maxRetryCount;

        public SqlConnectionExt(string connectionString)
        {
            Connection = new SqlConnection(connectionString);
            Connection.InfoMessage += ConnectionInfoMessage;
            OpenConnection();
        }

        /// <summary>
        /// Opens with its own connect timeout (seconds) and number of retries, e.g. (1, 0) for a quick check
        /// that the server answers.
        /// </summary>
        public SqlConnectionExt(string connectionString, int connectTimeout, int maxRetryCount)
        {
            _maxRetryCount = maxRetryCount;
            Connection = new SqlConnection(new SqlConnectionStringBuilder(connectionString) { ConnectTimeout = connectTimeout }.ConnectionString);
            Connection.InfoMessage += ConnectionInfoMessage;
            OpenConnection();
        }

        internal static TimeSpan GetRetryDelay(int retryCount, int maxRetryCount)
        {
            var normalDelay = Math.Pow(1.0 * (retryCount + 1) / Math.Max(maxRetryCount, 1), y: 2) * (RandomInstance.NextDouble() * 0.2 + 0.9);
            if (normalDelay > 1)
                normalDelay = 1;
            return TimeSpan.FromMilliseconds(DBPrivate.DBProvider.MaxSqlRetryOnFailureDelay.TotalMilliseconds * normalDelay);
        }

        private void ConnectionInfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            if (e.Errors.Count > 0)
            {
                foreach (SqlError err in e.Errors)
                {
                    // Message 8153 is skipped and never logged.
                    if (err.Number == 8153)
                        continue;
                    Logger.Info("SQL Print {0}: {1}", nameof(err.Class), err.Class);
                    Logger.Info("SQL Print {0}: {1}", nameof(err.LineNumber), err.LineNumber);
                    Logger.Info("SQL Print {0}: {1}", nameof(err.Message), err.Message);
                    Logger.Info("SQL Print {0}: {1}", nameof(err.Number), err.Number);
                    Logger.Info("SQL Print {0}: {1}", nameof(err.Procedure), err.Procedure);
                    Logger.Info("SQL Print {0}: {1}", nameof(err.Server), err.Server);
                    Logger.Info("SQL Print {0}: {1}", nameof(err.Source), err.Source);
                    Logger.Info("SQL Print {0}: {1}", nameof(err.State), err.State);
                }
            }
        }

        // ReSharper disable once InconsistentNaming
        public void OpenConnection()
        {
            if (Connection == null)
                return;

            // For the same connection string, failures inside the MaxSqlRetryOnFailureDelay window
            // rethrow the cached exception at once without touching the server. If nothing was
            // cached, it returns with the connection still closed.
            if (Connection.ConnectionString == _lastConnectionString && _lastFailDate + DBPrivate.DBProvider.MaxSqlRetryOnFailureDelay > DateTime.Now)
            {
                if (_lastSqlException != null)
                {
                    throw _lastSqlException;
                }

                return;
            }

            _lastConnectionString = Connection.ConnectionString;
            int iteration = 0;
            while (true)
            {
                try
                {
                    bool bClose = true;
                    try
                    {
                        Connection.Open();
                        using (var cmd = Connection.CreateCommand())
                        {
                            cmd.CommandType = System.Data.CommandType.Text;
                            // Every opened connection gets ARITHABORT ON before use.
                            cmd.CommandText = "SET ARITHABORT ON;";
                            cmd.CommandTimeout = (int)DBPrivate.DBProvider.CommandTimeout.TotalSeconds;
                            cmd.ExecuteNonQuery();
                        }

                        // Only a successful open and setup resets the failure time; bClose false
                        // keeps the connection open for the caller.
                        _lastFailDate = DateTime.MinValue;
                        bClose = false;
                        break;
                    }
                    finally
                    {
                        if (bClose)
                        {
                            // Any failure after Open closes the connection and clears its pool, so
                            // the next attempt gets a fresh physical connection.
                            SqlConnection.ClearPool(Connection);
                            Connection.Close();
                        }
                    }
                }
                catch (InvalidOperationException ex)
                {
                    Logger.Error(ex);
                    // Rethrown as a SqlException when one can be built, so callers' SqlException
                    // handlers still run.
                    throw TryMakeSqlException(ex) ?? ex;
                }
                catch (SqlException sqlEx)
                {
                    Logger.Error($"Sql Error({sqlEx.ErrorCode} Number {sqlEx.Number}): {sqlEx.Message}");
                    // Cached even while retries continue, so a later failure inside the window
                    // rethrows the most recent error.
                    _lastSqlException = sqlEx;
                    if (sqlEx.ErrorCode == unchecked((int)0x80131904) && Connection.ConnectionTimeout >= 300)
                        throw; // Connection Time
                               // out set more than 5min, that is big value to retry
                    int maxRetryCount = _maxRetryCount ?? DBPrivate.DBProvider.MaxSqlRetryOnFailureCount;
                    if (SharedConstants.SqlErrorCodesForRerun.Contains(sqlEx.Number) && iteration < maxRetryCount)
                    {
                        TimeSpan delay = GetRetryDelay(iteration, maxRetryCount);

                        Logger.Warning($"Sql Error: Sleep for {delay}");
                        System.Threading.Thread.Sleep(delay);

                        Logger.Info("Sql attempt {0} of {1}", iteration + 1, maxRetryCount);
                    }
                    else
                    {
                        // Only a final failure starts the window in which later opens fail at
                        // once.
                        _lastFailDate = DateTime.Now;
                        throw;
                    }
                }
                iteration++;
            }
        }

        public void Dispose()
        {
            if (Connection == null)
                return;
            Connection.Close();
            Connection.Dispose();
        }

        /// <summary>
        /// Attempt to create a hack <see cref="SqlException"/> instance from another exception that wraps the original <see cref="SqlException"/>.<br/>
        /// Works only if the exception wraps an <see cref="SqlException"/>, otherwise <c>null</c> is returned.
        /// <b>See comment in the body as to why we need this!</b>
        /// </summary>
        /// <param name="e">The wrapping exception that should contain an <see cref="SqlException"/></param>
        /// <returns>An exception masqueraded as an <see cref="SqlException"/>, or <c>null</c> if the original exception was not wrapping an <see cref="SqlException"/></returns>
        // ReSharper disable once InconsistentNaming
        internal static Exception TryMakeSqlException(Exception e)
        {
            // Uses SqlException's non-public constructor through reflection with the message and
            // the original exception as inner. Any failure here, including a missing constructor,
            // returns null.
            try
            {
                // HACK: Recreate an SqlException from an inner exception object that was only internally created and not exposed, so the wrapping handlers will be triggered
                return Activator.CreateInstance(typeof(SqlException), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new object[]
                    {
                        e.Message,
                        null,
                        e,
                        Guid.Empty
                    }, null) as
                    // If null, the original inner Exception object wasn't an SqlException
                    SqlException;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
