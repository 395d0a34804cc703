/*
 * Retries single ADO.NET calls on objects the caller has already set up: advancing a reader,
 * filling a table from an adapter, and running a command as a reader or as a non-query. Each
 * method loops on its call; a SqlException whose number is in SqlErrorCodesForRerun is logged,
 * followed by a sleep from SqlConnectionExt.GetRetryDelay, and retried until
 * MaxSqlRetryOnFailureCount retries are used, while any other SqlException is rethrown. An
 * InvalidOperationException is never retried: it is logged and rethrown as the SqlException built
 * by SqlConnectionExt.TryMakeSqlException, or as itself when that returns null. None of them opens
 * connections or checks a binding.
 */
using System;
using System.Data;
using System.Linq;
using Microsoft.Data.SqlClient;
using Serilog;
using Cyleno.Reporter.Shared;
using Cyleno.StructuredLogging;

namespace DBReporter.DataAdapters
{
    public static class QueryRepeater
    {
        private static readonly ILogger Logger = LogProvider.GetLogger();

        /// <summary>
        /// A retry calls Read again on the same reader; the result is false once no rows remain.
        /// </summary>
        public static bool Read(SqlDataReader reader)
        {
            int iteration = 0;
            bool result;
            while (true)
            {
                try
                {
                    result = reader.Read();
                    break;
                }
                catch (InvalidOperationException ex)
                {
                    Logger.Error(ex);
                    // Rethrowing it as a SqlException lets callers' SqlException handlers catch
                    // this failure too.
                    throw SqlConnectionExt.TryMakeSqlException(ex) ?? ex;
                }
                catch (SqlException sqlEx)
                {
                    Logger.Error($"Sql Error({sqlEx.ErrorCode} Number {sqlEx.Number}): {sqlEx.Message}");
                    // With a maximum of 3, failures at iterations 0 to 2 sleep and retry and a
                    // fourth is rethrown, so the call runs at most four times; unlike PRBase,
                    // there is no rule here for transactions or long connection timeouts.
                    if (SharedConstants.SqlErrorCodesForRerun.Contains(sqlEx.Number) && iteration < DBPrivate.DBProvider.MaxSqlRetryOnFailureCount)
                    {
                        TimeSpan delay = SqlConnectionExt.GetRetryDelay(iteration, DBPrivate.DBProvider.MaxSqlRetryOnFailureCount);

                        Logger.Warning($"Sql Error: Sleep for {delay}");
                        // Blocks the calling thread for the whole delay.
                        System.Threading.Thread.Sleep(delay);

                        Logger.Info("Sql attempt {0} of {1}", iteration + 1, DBPrivate.DBProvider.MaxSqlRetryOnFailureCount);
                    }
                    else
                    {
                        throw;
                    }
                }
                iteration++;
            }

            return result;
        }

        public static int FillDataTable(SqlDataAdapter dataAdapter, DataTable dataTable)
        {
            int iteration = 0;
            int result;
            while (true)
            {
                try
                {
                    // Returns the number of rows added to dataTable.
                    result = dataAdapter.Fill(dataTable);
                    break;
                }
                catch (InvalidOperationException ex)
                {
                    Logger.Error(ex);
                    throw SqlConnectionExt.TryMakeSqlException(ex) ?? ex;
                }
                catch (SqlException sqlEx)
                {
                    Logger.Error($"Sql Error({sqlEx.ErrorCode} Number {sqlEx.Number}): {sqlEx.Message}");
                    if (SharedConstants.SqlErrorCodesForRerun.Contains(sqlEx.Number) && iteration < DBPrivate.DBProvider.MaxSqlRetryOnFailureCount)
                    {
                        TimeSpan delay = SqlConnectionExt.GetRetryDelay(iteration, DBPrivate.DBProvider.MaxSqlRetryOnFailureCount);

                        Logger.Warning($"Sql Error: Sleep for {delay}");
                        System.Threading.Thread.Sleep(delay);

                        Logger.Info("Sql attempt {0} of {1}", iteration + 1, DBPrivate.DBProvider.MaxSqlRetryOnFailureCount);
                    }
                    else
                    {
                        throw;
                    }
                }
                iteration++;
            }

            return result;
        }

        /// <summary>
        /// The returned reader is open, and the caller owns and must dispose it.
        /// </summary>
        public static SqlDataReader ExecuteReader(SqlCommand sqlCmd)
        {
            int iteration = 0;
            SqlDataReader result;
            while (true)
            {
                try
                {
                    result = sqlCmd.ExecuteReader();
                    break;
                }
                catch (InvalidOperationException ex)
                {
                    Logger.Error(ex);
                    throw SqlConnectionExt.TryMakeSqlException(ex) ?? ex;
                }
                catch (SqlException sqlEx)
                {
                    Logger.Error($"Sql Error({sqlEx.ErrorCode} Number {sqlEx.Number}): {sqlEx.Message}");
                    if (SharedConstants.SqlErrorCodesForRerun.Contains(sqlEx.Number) && iteration < DBPrivate.DBProvider.MaxSqlRetryOnFailureCount)
                    {
                        TimeSpan delay = SqlConnectionExt.GetRetryDelay(iteration, DBPrivate.DBProvider.MaxSqlRetryOnFailureCount);

                        Logger.Warning($"Sql Error: Sleep for {delay}");
                        System.Threading.Thread.Sleep(delay);

                        Logger.Info("Sql attempt {0} of {1}", iteration + 1, DBPrivate.DBProvider.MaxSqlRetryOnFailureCount);
                    }
                    else
                    {
                        throw;
                    }
                }
                iteration++;
            }

            return result;
        }

        /// <summary>
        /// Returns the affected-row count from SqlCommand.ExecuteNonQuery.
        /// </summary>
        public static int ExecuteNonQuery(SqlCommand sqlCmd)
        {
            int iteration = 0;
            int result;
            while (true)
            {
                try
                {
                    result = sqlCmd.ExecuteNonQuery();
                    break;
                }
                catch (InvalidOperationException ex)
                {
                    Logger.Error(ex);
                    throw SqlConnectionExt.TryMakeSqlException(ex) ?? ex;
                }
                catch (SqlException sqlEx)
                {
                    // This method's log line starts with "Error(" rather than "Sql Error(", which
                    // matters when searching logs.
                    Logger.Error($"Error({sqlEx.ErrorCode} Number {sqlEx.Number}): {sqlEx.Message}");
                    if (SharedConstants.SqlErrorCodesForRerun.Contains(sqlEx.Number) && iteration < DBPrivate.DBProvider.MaxSqlRetryOnFailureCount)
                    {
                        TimeSpan delay = SqlConnectionExt.GetRetryDelay(iteration, DBPrivate.DBProvider.MaxSqlRetryOnFailureCount);

                        Logger.Warning($"Sql Error: Sleep for {delay}");
                        System.Threading.Thread.Sleep(delay);

                        Logger.Info("Sql attempt {0} of {1}", iteration + 1, DBPrivate.DBProvider.MaxSqlRetryOnFailureCount);
                    }
                    else
                    {
                        throw;
                    }
                }
                iteration++;
            }

            return result;
        }
    }
}
