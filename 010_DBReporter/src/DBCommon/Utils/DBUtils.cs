/*
 * Runs a list of stored procedures on a connection the caller supplies, all sharing one parameter
 * set, and checks IDs. ExecuteProcedureList builds the SqlParameter objects once and logs them
 * with the timeout. It then executes each procedure in order as its own command, logging either
 * the affected-row count or the exception before moving to the next. The connection is neither
 * opened nor closed here, so it must already be open.
 */
using DBCommon;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Cyleno.StructuredLogging;

namespace DBReporter.DBCommon.Utils
{
    public static class DBUtils
    {
        private static readonly Serilog.ILogger _logger = LogProvider.GetLogger();

        /// <summary>
        /// Only negative values are rejected; zero passes.
        /// </summary>
        public static void ValidateID(int id)
        {
            if (id < 0)
            {
                throw new BadID_Exception(id);
            }
        }

        public static void ExecuteProcedureList(IEnumerable<string> procedures, Dictionary<string, object> param_vals,
            SqlConnection connection, TimeSpan timeout)
        {
            var parameters = new List<SqlParameter>();
            var paramBuilder = string.Empty;
            foreach (var param_val in param_vals)
            {
                var param = new SqlParameter(param_val.Key, param_val.Value);
                parameters.Add(param);
                // Each pair is logged as "key=value; ", e.g. "@Id=5; ".
                paramBuilder += $"{param_val.Key}={param_val.Value}; ";
            }

            var logBuilder = new StringBuilder();
            logBuilder.AppendLine("Executing procedure list with following parameters:");
            logBuilder.AppendLine(paramBuilder);
            logBuilder.AppendFormat("Timeout: {0} seconds" + Environment.NewLine, timeout.TotalSeconds);
            _logger.Info("[DBUtils] " + logBuilder);

            foreach (var sp in procedures)
            {
                _logger.Info("Executing " + sp);
                SqlCommand cmd = null;
                try
                {
                    cmd = new SqlCommand(sp, connection);
                    // Convert.ToInt32 rounds fractional seconds, so 30.4 s becomes 30.
                    cmd.CommandTimeout = Convert.ToInt32(timeout.TotalSeconds);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Every command gets the same SqlParameter objects. This works only because
                    // the finally block clears them from the previous command, since one parameter
                    // cannot sit in two collections at once.
                    cmd.Parameters.AddRange(parameters.ToArray());
                    var result = cmd.ExecuteNonQuery();
                    _logger.Info("[DBUtils] Result: " + result);
                }
                catch (Exception e)
                {
                    // A failure is only logged, so later procedures still run and the caller sees
                    // no exception.
                    LogExtensions.Error(_logger, e, null);
                }
                finally
                {
                    if (cmd != null)
                    {
                        cmd.Parameters.Clear();
                        cmd.Dispose();
                    }
                }
            }
        }
    }
}
