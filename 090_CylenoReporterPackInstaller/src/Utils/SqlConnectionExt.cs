using System;
using System.Data;
using System.Linq;
using System.Threading;
using Microsoft.Data.SqlClient;
using Serilog;
using SelvoVio;
using Cyleno.Reporter.Shared;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.PackInstaller.Utils
{
    /// <summary>
    /// Wraps a SqlConnection that is opened in the constructor, with retries, and has ARITHABORT
    /// set on each successful open.
    /// </summary>
    public class SqlConnectionExt : IDisposable
    {
        private const int NullEliminatedByAggregateWarning = 8153;
        private const int ConnectionTimeoutErrorCode = -2146232060;
        private const int ConnectionTimeoutForConnectionTimeoutRequest = 300;

        public SqlConnection Connection { get; }

        public SqlConnectionExt(string connectionString)
        {
            Connection = new SqlConnection(connectionString);
            Connection.InfoMessage += ConnectionInfoMessage;

            OpenConnection();
        }

        private static readonly ILogger Logger = LogProvider.GetLogger();
        private static readonly Random RandomInstance = new();

        /// <summary>
        /// The delay grows with the square of (retryCount+1)/maxRetryCount, scaled by 0.9 to 1.1
        /// jitter and capped at 1. With max 10 and retryCount 4, the factor is 0.25, so the delay
        /// is about a quarter of the maximum, give or take 10%.
        /// </summary>
        private static TimeSpan GetRetryDelay(int retryCount, int maxRetryCount)
        {
            const double jitterCoefficient = 0.1;

            // Formula is: currentDelay = delay * f(maxRetryCount, retryCount), delay = maxRetryOnFailureDelay
            // f(maxRetryCount, retryCount) = (retryCount / maxRetryCount)^2 * random(0.9, 1.1)
            // Formula comes from thinking like following - 
            // We need retry with some jitter (10%)
            // We need retry delay to increase proportionally to the retry number, but slower than linearly, otherwise we will end up retrying too many times almost simultaneously, and will eventually fail because of disk space, timeout, lack of resources, etc.
            // Both requirements can be easily reached by so called "exponential backoff"
            // Basically - aggressive "x^2" curvature allows to spread retry faster in time - in maxRetryCount/2 (which lasts the most part of the time) the delay turns to be about 25% from maxRetryOnFailureDelay
            var retryCoefficient = Math.Pow((double)(retryCount + 1) / Math.Max(maxRetryCount, 1), 2) * (RandomInstance.NextDouble() * (jitterCoefficient * 2) + (1 - jitterCoefficient));
            // The cap applies when jitter pushes the final retry above 1, so the delay never
            // exceeds MaxSqlRetryOnFailureDelay.
            if (retryCoefficient > 1)
                retryCoefficient = 1;
            return TimeSpan.FromMilliseconds(ReporterSettings.MaxSqlRetryOnFailureDelay.ToTimeSpan().TotalMilliseconds * retryCoefficient);
        }

        /// <summary>
        /// Provide sql errors and warnings in the Serilog
        /// </summary>
        private void ConnectionInfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            // This logs informational messages and PRINT output from the server, field by field at
            // Info level.
            if (e.Errors.Count > 0)
            {
                foreach (SqlError sqlError in e.Errors)
                {
                    //-- Ignore: Null value is eliminated by an aggregate or other SET operation.
                    if (sqlError.Number == NullEliminatedByAggregateWarning)
                    {
                        continue;
                    }

                    Logger.Info("SQL Print {0}: {1}", nameof(sqlError.Class), sqlError.Class);
                    Logger.Info("SQL Print {0}: {1}", nameof(sqlError.LineNumber), sqlError.LineNumber);
                    Logger.Info("SQL Print {0}: {1}", nameof(sqlError.Message), sqlError.Message);
                    Logger.Info("SQL Print {0}: {1}", nameof(sqlError.Number), sqlError.Number);
                    Logger.Info("SQL Print {0}: {1}", nameof(sqlError.Procedure), sqlError.Procedure);
                    Logger.Info("SQL Print {0}: {1}", nameof(sqlError.Server), sqlError.Server);
                    Logger.Info("SQL Print {0}: {1}", nameof(sqlError.Source), sqlError.Source);
                    Logger.Info("SQL Print {0}: {1}", nameof(sqlError.State), sqlError.State);
                }
            }
        }

        public void OpenConnection()
        {
            if (Connection == null)
                return;

            // Only SqlException can trigger a retry. Any other exception from Open or the SET
            // command leaves the loop at once.
            for (var retryCount = 0; ; retryCount++)
            {
                try
                {
                    var success = false;
                    try
                    {
                        Connection.Open();
                        using var sqlCommand = Connection.CreateCommand();
                        sqlCommand.CommandType = CommandType.Text;
                        // ARITHABORT is set on every fresh open, so a connection reopened after a
                        // retry gets the same setting.
                        sqlCommand.CommandText = $"SET ARITHABORT ON;";
                        sqlCommand.ExecuteNonQuery();
                        success = true;
                        break;
                    }
                    finally
                    {
                        // On any failure the pool is cleared and the connection closed, so the
                        // next attempt starts from a new physical connection instead of a broken
                        // pooled one.
                        if (!success)
                        {
                            SqlConnection.ClearPool(Connection);
                            Connection.Close();
                        }
                    }
                }
                catch (SqlException e)
                {
                    Logger.Error($"Sql Error({e.ErrorCode} Number {e.Number}): {e.Message}");
                    // A connection timeout is rethrown without retrying once the configured
                    // ConnectionTimeout is already at least 300 seconds.
                    if (e.ErrorCode == ConnectionTimeoutErrorCode && Connection.ConnectionTimeout >= ConnectionTimeoutForConnectionTimeoutRequest)
                    {
                        throw;
                    }

                    // Only error numbers listed in SqlErrorCodesForRerun are retried, up to
                    // MaxSqlRetryOnFailureCount times. The calling thread is blocked during the
                    // sleep.
                    if (SharedConstants.SqlErrorCodesForRerun.Contains(e.Number) &&
                        retryCount < ReporterSettings.MaxSqlRetryOnFailureCount)
                    {
                        var delay = GetRetryDelay(retryCount, ReporterSettings.MaxSqlRetryOnFailureCount);
                        Logger.Warning($"Sql Error: Sleep for {delay}");
                        Thread.Sleep(delay);
                        Logger.Info("Sql attempt {0} of {1}", retryCount + 1, ReporterSettings.MaxSqlRetryOnFailureCount);
                        continue;
                    }

                    throw;
                }
            }
        }

        public void Dispose()
        {
            if (Connection is null)
            {
                return;
            }

            Connection.Close();
            Connection.Dispose();
        }
    }
}
