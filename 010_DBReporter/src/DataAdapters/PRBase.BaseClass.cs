/*
 * Wraps one stored procedure in a SqlCommand that subclasses configure and then run. The
 * constructor sets the procedure name, a timeout from DBPrivate.DBProvider and an @RETURN_VALUE
 * parameter; subclasses then add parameters, set values and attach a connection, and optionally a
 * transaction, before calling Fill, ExecuteNonQuery, ExecuteReader or ExecuteScalar. Each of those
 * first uses CheckPermission to compare what reporter.GetServiceOwnerID returns with
 * DBProvider.BindID. It then loops: open the connection if it is closed and no transaction is set,
 * run the command, and on SqlException let CanItRetry sleep and decide whether to run it again.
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
    public abstract class PRBase : IDisposable
    {
        #region Fields

        private const string ReturnValueParameterName = "RETURN_VALUE";

        private static readonly ILogger Logger = LogProvider.GetLogger();

        private static readonly Random RandomInstance = new Random();

        #endregion

        #region Properties

        /// <summary>
        /// Holds the procedure name, connection, transaction and parameter values from the calls
        /// that set them until an execute method runs; Dispose disposes it.
        /// </summary>
        public SqlCommand Command { get; }

        public int CommandTimeout
        {
            get => Command.CommandTimeout;
            set => Command.CommandTimeout = value;
        }

        #endregion

        protected PRBase(string name)
        {
            Command = new SqlCommand
            {
                CommandType = CommandType.StoredProcedure,
                CommandText = name,
                CommandTimeout = DBPrivate.DBProvider.GetCommandTimeoutSeconds()
            };

            // Added before any subclass parameter, so every command carries it; after execution
            // ReturnValue reads the procedure's integer return code from it.
            AddParameter("@RETURN_VALUE", ParameterDirection.ReturnValue, ReturnValueParameterName, DbType.Int32, 0, 0, 0);
        }

        /// <summary>
        /// Must be called before any execute method, since each of them reads
        /// Command.Connection.State; CheckPermission also runs on this connection.
        /// </summary>
        protected void SetConnection(SqlConnection value)
        {
            Command.Connection = value;
        }

        /// <summary>
        /// With a transaction set, the execute methods never open the connection, so it must
        /// already be open, and CanItRetry lets only error number 1205 retry.
        /// </summary>
        protected void SetTransaction(SqlTransaction value)
        {
            Command.Transaction = value;
        }

        /// <summary>
        /// Values start as DBNull, so an input parameter never given a value through SetValue is
        /// sent as NULL. Precision is not set for DbType.Single.
        /// </summary>
        protected void AddParameter(string name, ParameterDirection direction, string sourceColumn, DbType dbType, byte precision, byte scale, int size)
        {
            IDbDataParameter param = Command.CreateParameter();
            param.ParameterName = name;
            param.Direction = direction;
            param.SourceColumn = sourceColumn;
            param.DbType = dbType;
            if (dbType != DbType.Single)
            {
                param.Precision = precision;
            }

            param.Scale = scale;
            param.Size = size;
            param.Value = DBNull.Value;

            Command.Parameters.Add(param);
        }

        protected object GetValue(string parameterName)
        {
            return Command.Parameters[parameterName].Value;
        }

        /// <summary>
        /// Also clears SourceColumn, leaving the parameter mapped to no column.
        /// </summary>
        protected void SetValue(string parameterName, object value)
        {
            SqlParameter param = Command.Parameters[parameterName];
            param.Value = value;
            param.SourceColumn = null;
        }


        public int ReturnValue
        {
            get
            {
                object res = GetValue("@RETURN_VALUE");
                // Before the command has run, the value is still the DBNull set by AddParameter,
                // and unboxing that to int throws InvalidCastException.
                return (int)res;
            }
        }


        public int Fill(DataTable dataTable)
        {
            // CheckPermission as written either returns true or throws DataBaseLockedException or
            // SqlException, so a binding mismatch reaches the caller as an exception rather than
            // as this 0.
            if (!CheckPermission(Command.Connection, Command.Transaction))
                return 0;

            int iteration = 0;
            while (true)
            {
                try
                {
                    // True only while this call owns a connection it just opened and the fill has
                    // not finished; a failure then clears that connection's pool and closes it, so
                    // the next attempt opens a fresh one. On success it is reset and the
                    // connection stays open.
                    bool bClose = false;
                    try
                    {
                        if (Command.Connection.State != ConnectionState.Open && Command.Transaction == null)
                        {
                            Command.Connection.Open();
                            bClose = true;
                        }
                        int res = new SqlDataAdapter(Command).Fill(dataTable);
                        bClose = false;

                        return res;
                    }
                    finally
                    {
                        if (bClose)
                        {
                            SqlConnection.ClearPool(Command.Connection);
                            Command.Connection.Close();
                        }
                    }
                }
                catch (SqlException sqlEx)
                {
                    Logger.Error($"Sql Error({sqlEx.ErrorCode} Number {sqlEx.Number}): {sqlEx.Message}");
                    // CanItRetry has already slept when it returns true, so the loop runs the fill
                    // again at once; iteration counts the failed attempts.
                    if (!CanItRetry(sqlEx, iteration))
                        throw;
                }
                iteration++;
            }
        }

        /// <summary>
        /// Same flow as the DataTable overload, except that a connection opened here stays open
        /// whether the fill succeeds or fails, and no pool is cleared.
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            if (!CheckPermission(Command.Connection, Command.Transaction)) return 0;
            int res;
            int iteration = 0;
            while (true)
            {
                try
                {
                    if (Command.Connection.State != ConnectionState.Open && Command.Transaction == null)
                    {
                        Command.Connection.Open();
                    }

                    res = new SqlDataAdapter(Command).Fill(dataSet);
                    break;
                }
                catch (SqlException sqlEx)
                {
                    Logger.Error($"Sql Error({sqlEx.ErrorCode} Number {sqlEx.Number}): {sqlEx.Message}");
                    if (!CanItRetry(sqlEx, iteration))
                        throw;
                }
                iteration++;
            }

            return res;
        }

        public int ExecuteNonQuery()
        {
            bool bHasPermission = this is GetServiceOwnerInfo || this is TryLockDatabase;
            if (!bHasPermission)
            {
                // this method is invoked to find out a binding, so check permission isn't required
                if (Command.Transaction != null)
                {
                    // Both branches reach the same check, since the one-argument CheckPermission
                    // passes a null transaction.
                    bHasPermission = CheckPermission(Command.Connection, Command.Transaction);
                }
                else
                {
                    bHasPermission = CheckPermission(Command.Connection);
                }
            }

            if (!bHasPermission) return 0;

            int res;
            int iteration = 0;
            while (true)
            {
                try
                {
                    if (Command.Connection.State != ConnectionState.Open && Command.Transaction == null)
                    {
                        Command.Connection.Open();
                    }

                    res = Command.ExecuteNonQuery();
                    break;
                }
                catch (SqlException sqlEx)
                {
                    Logger.Error($"Sql Error({sqlEx.ErrorCode} Number {sqlEx.Number}): {sqlEx.Message}");
                    if (!CanItRetry(sqlEx, iteration))
                        throw;
                }
                iteration++;
            }

            return res;
        }

        public TResult ExecuteReader<TResult>(Func<SqlDataReader, TResult> executeReader)
        {
            return ExecuteReader(behavior: null, executeReader);
        }

        public TResult ExecuteReader<TResult>(CommandBehavior? behavior, Func<SqlDataReader, TResult> executeReader)
        {
            return ExecuteReader(behavior, true, executeReader);
        }

        /// <summary>
        /// The reader is disposed as soon as executeReader returns, so the callback must finish
        /// reading inside it. The try also covers the callback, so a SqlException raised while it
        /// reads makes the command run again and the callback start again from the first row. An
        /// InvalidOperationException is logged and rethrown without retry.
        /// </summary>
        public TResult ExecuteReader<TResult>(CommandBehavior? behavior, bool checkPermission, Func<SqlDataReader, TResult> executeReader)
        {
            if (executeReader == null)
                throw new ArgumentNullException(nameof(executeReader));
            if (checkPermission && !CheckPermission(Command.Connection, Command.Transaction))
                return default(TResult);

            int iteration = 0;
            while (true)
            {
                try
                {
                    if (Command.Connection.State != ConnectionState.Open && Command.Transaction == null)
                    {
                        Command.Connection.Open();
                    }

                    using (SqlDataReader reader = behavior == null ? Command.ExecuteReader() : Command.ExecuteReader(behavior.Value))
                    {
                        return executeReader(reader);
                    }
                }
                catch (InvalidOperationException invalidOpEx)
                {
                    Logger.Error(invalidOpEx);
                    throw;
                }
                catch (SqlException sqlEx)
                {
                    Logger.Error($"Sql Error({sqlEx.ErrorCode} Number {sqlEx.Number}): {sqlEx.Message}");
                    if (!CanItRetry(sqlEx, iteration))
                        throw;
                }
                iteration++;
            }
        }


        public SqlDataReader ExecuteReader() => ExecuteReader(null);

        public SqlDataReader ExecuteReader(CommandBehavior? behavior) => ExecuteReader(behavior, true);

        /// <summary>
        /// Returns an open reader that the caller must dispose; a connection opened here stays open
        /// unless behavior includes CommandBehavior.CloseConnection or the caller closes it. An
        /// InvalidOperationException is not caught here.
        /// </summary>
        public SqlDataReader ExecuteReader(CommandBehavior? behavior, bool checkPermission)
        {
            bool bCheck = true;
            if (checkPermission)
            {
                bCheck = CheckPermission(Command.Connection, Command.Transaction);
            }

            if (!bCheck)
                return null;

            int iteration = 0;
            while (true)
            {
                try
                {
                    if (Command.Connection.State != ConnectionState.Open && Command.Transaction == null)
                    {
                        Command.Connection.Open();
                    }

                    return behavior == null ? Command.ExecuteReader() : Command.ExecuteReader(behavior.Value);
                }
                catch (SqlException sqlEx)
                {
                    Logger.Error($"Sql Error({sqlEx.ErrorCode} Number {sqlEx.Number}): {sqlEx.Message}");
                    if (!CanItRetry(sqlEx, iteration))
                        throw;
                }
                iteration++;
            }
        }

        public object ExecuteScalar()
        {
            return ExecuteScalar(true);
        }

        /// <summary>
        /// Returns the first column of the first row, null when the procedure returns no rows, or
        /// null when the check returns false.
        /// </summary>
        public object ExecuteScalar(bool checkPermission)
        {
            bool bCheck = true;
            if (checkPermission)
                bCheck = CheckPermission(Command.Connection, Command.Transaction);

            if (!bCheck)
                return null;

            int iteration = 0;
            while (true)
            {
                try
                {
                    if (Command.Connection.State != ConnectionState.Open && Command.Transaction == null)
                    {
                        Command.Connection.Open();
                    }

                    return Command.ExecuteScalar();
                }
                catch (SqlException sqlEx)
                {
                    Logger.Error($"Sql Error({sqlEx.ErrorCode} Number {sqlEx.Number}): {sqlEx.Message}");
                    if (!CanItRetry(sqlEx, iteration))

                        throw;
                }
                iteration++;
            }
        }

        /// <summary>
        /// Checks run in order: a SqlException with that ErrorCode on a connection whose
        /// ConnectionTimeout is 300 seconds or more is never retried; inside a transaction only
        /// number 1205 may go on; then the number must be in SqlErrorCodesForRerun and iteration
        /// below MaxSqlRetryOnFailureCount. With a maximum of 3, failures at iterations 0, 1 and 2
        /// are retried and a fourth is rethrown, so the command runs at most four times.
        /// </summary>
        private bool CanItRetry(SqlException e, int iteration)
        {
            if (e.ErrorCode == unchecked((int)0x80131904) && Command.Connection.ConnectionTimeout >= 300)
                return false; // Connection Time
                              // out set more than 5min, that is big value to retry
            if (e.Number != 1205 && Command.Transaction != null)
                return false;

            if (!SharedConstants.SqlErrorCodesForRerun.Contains(e.Number) || iteration >= DBPrivate.DBProvider.MaxSqlRetryOnFailureCount)
                return false;

            TimeSpan delay = GetRetryDelay(iteration, DBPrivate.DBProvider.MaxSqlRetryOnFailureCount);
            Logger.Warning($"Sql Error: Sleep for {delay}");
            System.Threading.Thread.Sleep(delay);
            Logger.Info("Sql attempt {0} of {1}", iteration + 1, DBPrivate.DBProvider.MaxSqlRetryOnFailureCount);
            return true;
        }

        internal bool CheckPermission(SqlConnection sqlConn)
        {
            return CheckPermission(sqlConn, null);
        }

        /// <summary>
        /// A BindID of 0 turns the check off. Otherwise id stays -1 when the return value comes
        /// back null or DBNull, which fails the comparison unless BindID is -1. The method returns
        /// true or throws; it never returns false.
        /// </summary>
        internal bool CheckPermission(SqlConnection sqlConn, SqlTransaction sqlTrans)
        {
            if (DBPrivate.DBProvider.BindID == 0) return true;
            int id = -1;

            SqlParameter returnValue = new SqlParameter("RET_VALUE", SqlDbType.Int);
            returnValue.Direction = ParameterDirection.ReturnValue;

            try
            {
                // This runs on the caller's connection, inside the caller's transaction if there is
                // one; a closed connection, which the execute methods open after this check, is
                // opened for the check and closed again.
                using (SqlCommand cmd = new SqlCommand("reporter.GetServiceOwnerID", sqlConn))
                {
                    if (sqlTrans != null)
                        cmd.Transaction = sqlTrans;

                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(returnValue);
                    bool bClose = sqlConn.State != ConnectionState.Open && sqlTrans == null;
                    if (bClose)
                        sqlConn.Open();
                    cmd.ExecuteNonQuery();
                    if (bClose)
                        sqlConn.Close();
                    if (returnValue.Value != null && returnValue.Value != DBNull.Value)
                        id = (int)returnValue.Value;
                }

                if (id != DBPrivate.DBProvider.BindID)
                {
                    // The exception carries the id the database reported and the expected BindID,
                    // both as strings.
                    throw new global::DBCommon.DataBaseLockedException(id.ToString(), DBPrivate.DBProvider.BindID.ToString());
                }
            }
            catch (SqlException sqlEx)
            {
                // Both handlers only log and rethrow; any other exception, including the
                // DataBaseLockedException above, leaves unlogged.
                Logger.Error(sqlEx);
                throw;
            }
            catch (System.Data.SqlTypes.SqlNullValueException ex)
            {
                Logger.Error(ex);
                throw;
            }

            return true;
        }

        #region IDisposable

        public void Dispose()
        {
            Command?.Dispose();
            GC.SuppressFinalize(this);
        }

        ~PRBase()
        {
            Dispose();
        }

        /// <summary>
        /// Scales MaxSqlRetryOnFailureDelay by the square of (retryCount+1)/maxRetryCount and by a
        /// random factor from 0.9 to 1.1, capped at 1. With maximum 3 and a 10-second delay,
        /// retryCount 0 gives 1/9, about 1.0 to 1.22 seconds; retryCount 2 gives 0.9 to 1.1,
        /// capped, so 9 to 10 seconds. Math.Max keeps a maximum of 0 from dividing by zero.
        /// </summary>
        private static TimeSpan GetRetryDelay(int retryCount, int maxRetryCount)
        {
            var normalDelay = Math.Pow(1.0 * (retryCount + 1) / Math.Max(maxRetryCount, 1), y: 2) * (RandomInstance.NextDouble() * 0.2 + 0.9);
            if (normalDelay > 1)
                normalDelay = 1;
            return TimeSpan.FromMilliseconds(DBPrivate.DBProvider.MaxSqlRetryOnFailureDelay.TotalMilliseconds * normalDelay);
        }

        #endregion
    }
}
