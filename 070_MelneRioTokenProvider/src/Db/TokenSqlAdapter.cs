using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Serilog;
using Cyleno.StructuredLogging;

namespace MelneRio.TokenProvider.Db
{
    [SuppressMessage("Microsoft.Usage", "CA2202:DoNotDisposeObjectsMultipleTimes")]
    internal class TokenSqlAdapter : IDisposable
    {
        /// <summary>
        /// Only SqlException numbers listed here are retried, by both ExecuteAsync and ReadAsync.
        /// Any other number is thrown at once.
        /// </summary>
        public static readonly int[] SqlErrorCodesForRerun =
        {
            // Please update documentation if this list modified
            // More info: Azure SQL Database error messages
            // http://msdn.microsoft.com/en-us/library/windowsazure/dd679709.aspx
            20, 64, 121, 233, 539, 617, 952, 956, 988, 1205, 1807, 3055, 5034, 5059, 5061, 5065, 5295, 8628, 8645,
            10053, 10054, 10060, 10922, 10928, 10929, 10930, 12111, 14258, 19510, 20689, 25003, 25738, 25740, 27118,
            27230, 30024, 30026, 30085, 33115, 33116, 33136, 40197, 40501, 40602, 40613, 40642, 40648, 40671, 40675,
            40806, 40807, 40825, 40938, 41301, 41302, 41305, 41325, 41828, 41838, 41839, 45156, 45157, 45161, 45168,
            45169, 45182, 47132, 49510, 49918, 49919, 49920
        };

        /// <summary>
        /// A new array is built on every read, so callers cannot change the shared set.
        /// </summary>
        public static IEnumerable<int> SqlErrorCodesOnNoServer => new[]
        {
            -2 // thread timeout
            , -1 // connection broken
            ,2 // network connection issue
            ,21
            ,53 // network error
            ,18401, // login
            18451,
            18458,
            18459,
            18460,
            18461
        };

        /// <summary>
        /// Like SqlErrorCodesOnNoServer, each read returns a fresh array.
        /// </summary>
        public static IEnumerable<int> SqlErrorCodesAuthErrors => new[]
        {
            18357, // Windows NT user or group '{0}' not found. Check the name again
            18452, // The login is from an untrusted domain and cannot be used with Windows authentication
            18456, // Login failed for user '{0}'. %.*ls
            18470, // Login failed for user '{0}' because the account is currently locked out. The system administrator can unlock it.
            18486, // The login failed because the account is locked
            18487, // The password of the account has expired.
            18488 // The password of the account must be changed.
        };

        private static readonly ILogger Logger = LogProvider.GetLogger(null, TokenProviderLoggerConstants.LoggerId);
        private static readonly Random RandomInstance = new();
        /// <summary>
        /// One connection serves every call on this instance and is reused across retries. Calls on
        /// one instance must not overlap.
        /// </summary>
        private SqlConnection Connection { get; } = new SqlConnection(AccessTokenProvider.SqlConnectionString);

        /// <summary>
        /// Wraps the callback to return a dummy 0, so both overloads share one retry loop.
        /// </summary>
        public Task ExecuteAsync(Action<SqlCommand> setCommand, Func<SqlCommand, Task> readProc,
            CancellationToken cancel = default)
        {
            return ExecuteAsync<int>(setCommand, async (cmd) =>
            {
                await readProc(cmd);
                return 0;
            }, cancel);
        }

        /// <summary>
        /// Each attempt builds a new command and calls setCommand and readProc again, so
        /// both must be safe to repeat. There are at most MaxSqlRetryOnFailureCount retries: a
        /// limit of 3 gives 4 attempts, and 0 gives a single attempt.
        /// </summary>
        public async Task<T> ExecuteAsync<T>(Action<SqlCommand> setCommand,
            Func<SqlCommand, Task<T>> readProc, CancellationToken cancel = default)
        {
            SqlCommand command = null;
            for (int retryCount = 0; ; retryCount++)
            {
                try
                {
                    if (Connection.State != ConnectionState.Open)
                        await Connection.OpenAsync(cancel);
                    // Detaches parameters from the previous attempt's command. A SqlParameter can
                    // belong to only one collection, so without this setCommand could not add
                    // the same objects again.
                    command?.Parameters.Clear();
                    command = Connection.CreateCommand();
                    await using (command)
                    {
                        command.Connection = Connection;
                        command.CommandTimeout = (int)AccessTokenProvider.Config.SqlCommandTimeout.TotalSeconds;
                        setCommand(command);
                        // A parameter with a null Value is sent as not supplied, while
                        // DBNull.Value is sent as SQL NULL.
                        foreach (SqlParameter param in command.Parameters)
                        {
                            if (param.Value == null)
                                param.Value = DBNull.Value;
                        }

                        // Cancellation is checked after setup, just before the command runs.
                        cancel.ThrowIfCancellationRequested();
                        return await readProc(command);
                    }
                }
                catch (InvalidOperationException err)
                {
                    // Not retried. It is only wrapped and rethrown.
                    Logger.Error(err.Message);
                    throw new TokenSqlException(err.Message, err);
                }
                catch (SqlException err)
                {
                    Logger.Error($"Sql Error({err.ErrorCode} Number {err.Number}): {err.Message}");
                    var tokenProviderErr = new TokenSqlException(err);

                    // With this ErrorCode and a connection timeout of at least 300 seconds,
                    // retrying is skipped.
                    if (err.ErrorCode == -2146232060 && Connection.ConnectionTimeout >= (int)TimeSpan.FromMinutes(5).TotalSeconds)
                        throw tokenProviderErr;

                    // Stop on a number that is not retryable, or once the retry budget is used up.
                    if (!SqlErrorCodesForRerun.Contains(err.Number) ||
                        retryCount >= AccessTokenProvider.Config.MaxSqlRetryOnFailureCount)
                    {
                        Logger.Error(tokenProviderErr);
                        throw tokenProviderErr;
                    }

                    var retryDelay = GetRetryDelay(retryCount, AccessTokenProvider.Config.MaxSqlRetryOnFailureCount);
                    Logger.Warning($"Sql Error: Sleep for {retryDelay}");
                    // Cancelling during the delay throws TaskCanceledException, which is not
                    // wrapped.
                    await Task.Delay(retryDelay, cancel);
                    Logger.Info("Sql attempt {0} of {1}", retryCount + 1,
                        AccessTokenProvider.Config.MaxSqlRetryOnFailureCount);
                }
            }
        }

        /// <summary>
        /// Retries reading from the same reader, with no delay between tries. Rows parsed before a
        /// failure stay in the list and later rows are appended. At least one pass always runs,
        /// even when the limit is 0. The reader is not disposed here.
        /// </summary>
        public static async Task<List<TRet>> ReadAsync<TRet>(SqlDataReader reader, Func<IDataRecord, TRet> parser,
            CancellationToken cancel = default)
        {
            Exception latestErr = null;
            var ret = new List<TRet>();
            for (int retryCount = 1; retryCount == 1 || retryCount <= AccessTokenProvider.Config.MaxSqlRetryOnFailureCount; retryCount++)
            {
                try
                {
                    while (await reader.ReadAsync(cancel))
                    {
                        ret.Add(parser(reader));
                    }

                    return ret;
                }
                catch (InvalidOperationException err)
                {
                    Logger.Error(err.Message);
                    throw new TokenSqlException(err.Message, err);
                }
                catch (SqlException err)
                {
                    latestErr = new TokenSqlException(err);
                    Logger.Error(latestErr);

                    // A non-retryable number ends the loop, and the wrapped error is thrown below.
                    if (!SqlErrorCodesForRerun.Contains(err.Number))
                        break;
                }
            }

            throw latestErr ?? new InvalidOperationException();
        }

        /// <summary>
        /// The delay grows with the square of the attempt and has ±10% jitter, capped at the
        /// maximum delay. Example with a limit of 4: retry 0 gives (1/4)² = 0.0625 of the maximum,
        /// about 5.6–6.9%. Retry 3 gives 1.0, and the cap holds it at 100%. Math.Max prevents
        /// division by zero when the limit is 0.
        /// </summary>
        private static TimeSpan GetRetryDelay(int retryCount, int maxRetryCount)
        {
            var factor = Math.Pow((double)(retryCount + 1) / Math.Max(maxRetryCount, 1), 2) *
                         (RandomInstance.NextDouble() * 0.2 + 0.9);

            if (factor > 1)
                factor = 1;

            return TimeSpan.FromMilliseconds(AccessTokenProvider.Config.MaxSqlRetryOnFailureDelay.TotalMilliseconds *
                                             factor);
        }

        /// <summary>
        /// The adapter owns the connection and closes it here.
        /// </summary>
        public void Dispose()
        {
            Connection.Close();
            Connection.Dispose();
        }
    }
}
