/*
 * Runs stored procedures over the connection behind an Entity Framework Core DbContext, in sync
 * and async forms. The result comes back as one of three shapes: a value the caller reads from the
 * command, a list of column-name dictionaries, or an array of mapped models. Each public entry
 * point opens a logged operation and builds a command through CreateSqlCommand, which converts
 * every parameter with CastParameterValue and ties a notifications registration to the command. It
 * then hands the command to ExecuteSqlCommand or its async twin. Those open the connection when
 * needed, optionally wrap the call in a transaction and copy output values back. They also retry
 * errors classed as retryable with a growing, jittered delay before throwing a wrapped exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Threading;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared;
using SelvoVio;
using System.Threading.Tasks;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Entities.Procedures.Extensions
{
    public static class DbContextExtension
    {
        /// <summary>
        /// Both execution loops treat any error message containing this text as retryable, in
        /// addition to the errors BaseSqlUiException.IsRetryError accepts.
        /// </summary>
        public const string LatestObjectPropertyName = "reporter.LatestObjectProperty";

        private static readonly ILogger Logger = LogProvider.GetLogger();
        private static readonly Random RandomInstance = new();

        /// <summary>
        /// Scales the configured maximum delay by the square of this attempt's share of the retry
        /// budget, times a jitter in [0.9, 1.1), capped at 1.0. Example with maxRetryCount 4 and a
        /// 10 s maximum: retryCount 0 gives (1/4)^2 = 0.0625, so roughly 0.56–0.69 s. retryCount 3
        /// gives 1.0 times the jitter, which the cap holds at 10 s. Math.Max keeps a retry count of
        /// zero from causing a division by zero.
        /// </summary>
        private static TimeSpan GetRetryDelay(int retryCount, int maxRetryCount)
        {
            var factor = Math.Pow((double)(retryCount + 1) / Math.Max(maxRetryCount, 1), 2) *
                         (RandomInstance.NextDouble() * 0.2 + 0.9);

            if (factor > 1.0)
                factor = 1.0;

            return TimeSpan.FromMilliseconds(ReporterSettings.MaxSqlRetryOnFailureDelay
                                                 .ToTimeSpan().TotalMilliseconds * factor);
        }

        /// <summary>
        /// Accepts any valid JSON, not only arrays, so "42" also parses. Every parse exception is
        /// swallowed and yields false with a null token. An empty string, such as
        /// DBNull.Value.ToString(), fails to parse.
        /// </summary>
        private static bool TryParseJson(string value, out JToken jToken)
        {
            try
            {
                jToken = JToken.Parse(value);
                return true;
            }
            catch
            {
                jToken = null;
                return false;
            }
        }

        /// <summary>
        /// Couples a command with the notifications registration made for its connection, so one
        /// using or await using releases both. Each property is nulled once disposed, so a second
        /// Dispose or DisposeAsync does nothing. The connection itself is not disposed here,
        /// because it belongs to the DbContext.
        /// </summary>
        private sealed class SqlCommandHandle : IDisposable, IAsyncDisposable
        {
            public DbCommand Command { get; private set; }

            public IDisposable NotificationsHandle { get; private set; }

            public SqlCommandHandle(DbCommand cmd, IDisposable notificationHandle)
            {
                Command = cmd;
                NotificationsHandle = notificationHandle;
            }

            public void Dispose()
            {
                if (Command != null)
                {
                    Command.Dispose();
                    Command = null;
                }

                if (NotificationsHandle != null)
                {
                    NotificationsHandle.Dispose();
                    NotificationsHandle = null;
                }
            }

            public async ValueTask DisposeAsync()
            {
                if (Command != null)
                {
                    await Command.DisposeAsync().ConfigureAwait(false);
                    Command = null;
                }

                if (NotificationsHandle != null)
                {
                    // Uses asynchronous disposal when the registration supports it, otherwise
                    // falls back to the synchronous Dispose.
                    if (NotificationsHandle is IAsyncDisposable asyncDisposable)
                        await asyncDisposable.DisposeAsync().ConfigureAwait(false);
                    else
                        NotificationsHandle.Dispose();

                    NotificationsHandle = null;
                }
            }
        }

        /// <summary>
        /// StoredProcedure makes CommandText the procedure name rather than SQL text. The int cast
        /// truncates the timeout setting to whole seconds, so 90.7 seconds becomes 90.
        /// </summary>
        private static void InitSqlCommand(DbCommand cmd, string storedProcedureName,
            IReadOnlyCollection<IProcedureParameter> parameters)
        {
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = storedProcedureName;
            cmd.CommandTimeout = (int)ReporterSettings.SqlCommandTimeout.ToTimeSpan().TotalSeconds;

            // A null collection adds no parameters. Each supplied parameter goes through
            // CastParameterValue, which can throw ArgumentException before anything is executed.
            if (parameters != null)
            {
                cmd.Parameters.AddRange(parameters.Select(p => CastParameterValue(cmd, p)).ToArray());
            }
        }

        /// <summary>
        /// GetDbConnection returns the connection the context itself uses, so the command runs on
        /// that connection. The returned handle must be disposed to release both the command and
        /// the notifications registration.
        /// </summary>
        private static SqlCommandHandle CreateSqlCommand(this DbContext context, string storedProcedureName,
            IReadOnlyCollection<IProcedureParameter> parameters)
        {
            var connection = context.Database.GetDbConnection();
            var notificationsHandle = DbRequestsMessages.RegisterNotifications(connection);

            var cmd = connection.CreateCommand();

            InitSqlCommand(cmd, storedProcedureName, parameters);

            return new SqlCommandHandle(cmd, notificationsHandle);
        }

        /// <summary>
        /// Synchronous retry loop shared by the sync entry points. The connection is opened if
        /// needed but never closed here, so its lifetime stays with the context. A failure in
        /// opening, in the transaction, in readFunc or in output reading lands in the same catch.
        /// With MaxSqlRetryOnFailureCount 3, a procedure that keeps failing with a retryable error
        /// runs 4 times: the first try plus retries at retryCount 0, 1 and 2. The wrapped exception
        /// is thrown after that.
        /// </summary>
        private static T ExecuteSqlCommand<T>(Func<DbCommand, T> readFunc, bool readOutput,
            IReadOnlyCollection<IProcedureParameter> parameters, bool inTransaction, DbCommand command)
        {
            if (command == null)
                throw new ArgumentNullException(nameof(command));

            var retryCount = 0;
            while (true)
            {
                try
                {
                    if (command.Connection.State != ConnectionState.Open) command.Connection.Open();

                    // A fresh transaction begins on every attempt, because the catch block
                    // disposes and clears the previous one.
                    if (inTransaction) command.Transaction = command.Connection.BeginTransaction();

                    var ret = readFunc(command);

                    // Output values are copied only after readFunc has returned, so for
                    // reader-based callers the reader has already been disposed at this point.
                    if (readOutput)
                        ReadOutputParameters(parameters, command);

                    // Committing after the output copy means a failure while reading outputs still
                    // rolls the work back in the catch.
                    command.Transaction?.Commit();
                    return ret;
                }
                catch (Exception ex)
                {
                    // Rollback failures are only logged, so the original error still drives the
                    // retry decision. The finally clears Transaction so the next attempt starts
                    // without one.
                    try
                    {
                        command.Transaction?.Rollback();
                    }
                    catch (Exception rollbackEx)
                    {
                        Logger.Warning($"Sql Error: rollback failed: {rollbackEx.Message}");
                    }
                    finally
                    {
                        command.Transaction?.Dispose();
                        command.Transaction = null;
                    }

                    // Callers receive the wrapped exception, whether it is thrown at once or after
                    // the last retry. The retry test below still checks the original exception.
                    var exception = BaseSqlUiException.MakeException(ex);
                    Logger.Error(exception);

                    // Non-retryable errors, and retryable ones once retryCount reaches the
                    // configured maximum, fall through to the throw.
                    if (BaseSqlUiException.IsRetryError(ex) || ex.Message.Contains(LatestObjectPropertyName))
                    {
                        if (retryCount < ReporterSettings.MaxSqlRetryOnFailureCount)
                        {
                            var delay = GetRetryDelay(retryCount, ReporterSettings.MaxSqlRetryOnFailureCount);

                            Logger.Warning($"Sql Error: Sleep for {delay}");

                            // Thread.Sleep blocks the calling thread for the whole delay.
                            Thread.Sleep(delay);

                            // The log line precedes the next execution. With a maximum of 3, the
                            // first retry logs "attempt 1 of 3".
                            Logger.Info("Sql attempt {0} of {1}", retryCount + 1,
                                ReporterSettings.MaxSqlRetryOnFailureCount);

                            retryCount++;
                            continue;
                        }
                    }

                    throw exception;
                }
            }
        }

        /// <summary>
        /// Lets the caller read the command directly, with no transaction. readOutput is false, so
        /// output parameter objects are not updated here. The finish text names the result type,
        /// plus the count when the result is an ICollection, and the result JSON only in verbose
        /// mode. A null result leaves the type name empty.
        /// </summary>
        public static T InvokeStoredProcedure<T>(this DbContext context, string storedProcedureName,
            Func<DbCommand, T> readFunc, params IProcedureParameter[] parameters)
        {
            using var logOp =
                Logger.Operation($"[1]Exec {storedProcedureName}", Logger.IfVerbose(() => $"Parameters: {(parameters?.ToJsonSafe())}"));
            try
            {
                using var commandHandle = context.CreateSqlCommand(storedProcedureName, parameters);
                var ret = ExecuteSqlCommand(readFunc, false, parameters, false, commandHandle.Command);

                logOp.FinishOperationText =
                    $"Received {ret?.GetType().GetFormattedName()}{(ret is ICollection collection ? $"({collection.Count})" : string.Empty)}{Logger.IfVerbose(() => $"\r\n\t{ret.ToJsonSafe()}")}";

                return ret;
            }
            catch (Exception ex)
            {
                // The operation log records the failure message, and throw; rethrows the original
                // exception with its stack.
                logOp.FinishOperationText = ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Returns one dictionary per row of the first result set, keyed by column name with case
        /// ignored. Columns listed in fields whose Type equals "JsonArray" become a JToken when
        /// their text is valid JSON; otherwise the raw value stays, DBNull included. Both the field
        /// names and the type text are compared case-sensitively.
        /// </summary>
        public static ICollection<Dictionary<string, object>> InvokeStoredProcedure(this DbContext context,
            string storedProcedureName, IReadOnlyCollection<IProcedureParameter> parameters = null,
            IReadOnlyCollection<ProcedureField> fields = null, bool inTransaction = false)
        {
            using var logOp =
                Logger.Operation($"[2]Exec {storedProcedureName}",
                    Logger.IfVerbose(() => $"Parameters: {parameters?.ToJsonSafe() ?? "{}"}"));
            try
            {
                // ToArray hands CreateSqlCommand a snapshot of the parameters. The same parameters
                // collection is later used to write output values back.
                using var commandHandle = context.CreateSqlCommand(storedProcedureName, parameters?.ToArray());

                var ret = ExecuteSqlCommand(command =>
                {
                    var hanldingDictionary = new List<Dictionary<string, object>>();

                    using var reader = command.ExecuteReader();

                    // Output values are read here right after the reader opens. Because readOutput
                    // is true, ExecuteSqlCommand reads them again after the reader is disposed.
                    ReadOutputParameters(parameters, command);

                    // ToDictionary throws if two fields share a Name. With no fields, the empty
                    // dictionary lets every column pass through unchanged.
                    var fieldsDict = fields?.ToDictionary(f => f.Name) ??
                                     new Dictionary<string, ProcedureField>(StringComparer.Ordinal);

                    while (reader.Read())
                    {
                        // Keys ignore case, so a result set with columns such as Id and ID makes
                        // Add throw ArgumentException. That error then goes through the retry path
                        // like any other.
                        var record = new Dictionary<string, object>(StringComparer.InvariantCultureIgnoreCase);

                        for (var index = 0; index < reader.FieldCount; index++)
                        {
                            var fieldName = reader.GetName(index);
                            var value = reader.GetValue(index);
                            // Example: a column Tags declared JsonArray holding ["a","b"] is
                            // stored as a JArray. If it holds an empty string, it stays the
                            // original string.
                            if (fieldsDict.ContainsKey(fieldName) &&
                                string.Equals(fieldsDict[fieldName].Type, "JsonArray", StringComparison.Ordinal) &&
                                TryParseJson(value.ToString(), out var jArray))
                                value = jArray;

                            record.Add(fieldName, value);
                        }

                        hanldingDictionary.Add(record);
                    }

                    return hanldingDictionary;
                }, true, parameters, inTransaction, commandHandle.Command);

                logOp.FinishOperationText =
                    $"Received {ret?.Count ?? 0} records{Logger.IfVerbose(() => $"\r\n\t{ret.ToJsonLinesSafe()}")}";

                return ret;
            }
            catch (Exception ex)
            {
                logOp.FinishOperationText = ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Async twin of ExecuteSqlCommand, with the same order of open, transaction, read, output
        /// copy and commit, and the same retry rules. The token is passed to opening, beginning,
        /// committing and the delay, but not to rollback or dispose. A cancellation during
        /// Task.Delay escapes the catch block and ends the loop instead of being retried.
        /// </summary>
        private static async Task<T> ExecuteSqlCommandAsync<T>(Func<DbCommand, Task<T>> readFunc, bool readOutput,
            IReadOnlyCollection<IProcedureParameter> parameters, bool inTransaction, DbCommand command,
            CancellationToken cancel)
        {
            if (command == null)
                throw new ArgumentNullException(nameof(command));

            var retryCount = 0;

            while (true)
            {
                try
                {
                    if (command.Connection.State != ConnectionState.Open)
                        await command.Connection.OpenAsync(cancel);

                    if (inTransaction)
                        command.Transaction = await command.Connection.BeginTransactionAsync(cancel);

                    var ret = await readFunc(command);

                    if (readOutput)
                        ReadOutputParameters(parameters, command);

                    if (command.Transaction != null)
                        await command.Transaction.CommitAsync(cancel);

                    return ret;
                }
                catch (Exception ex)
                {
                    // Unlike the sync loop, rollback and dispose are skipped entirely when no
                    // transaction exists.
                    if (command.Transaction != null)
                    {
                        try
                        {
                            await command.Transaction.RollbackAsync();
                        }
                        catch (Exception rollbackEx)
                        {
                            Logger.Warning($"Sql Error: rollback failed: {rollbackEx.Message}");
                        }
                        finally
                        {
                            await command.Transaction.DisposeAsync();
                            command.Transaction = null;
                        }
                    }

                    var exception = BaseSqlUiException.MakeException(ex);
                    Logger.Error(exception);

                    if (BaseSqlUiException.IsRetryError(ex) || ex.Message.Contains(LatestObjectPropertyName))
                    {
                        if (retryCount < ReporterSettings.MaxSqlRetryOnFailureCount)
                        {
                            var delay = GetRetryDelay(retryCount, ReporterSettings.MaxSqlRetryOnFailureCount);

                            Logger.Warning($"Sql Error: Sleep for {delay}");

                            await Task.Delay(delay, cancel);

                            Logger.Info("Sql attempt {0} of {1}", retryCount + 1,
                                ReporterSettings.MaxSqlRetryOnFailureCount);

                            retryCount++;
                            continue;
                        }
                    }

                    throw exception;
                }
            }
        }

        /// <summary>
        /// Async form of the caller-read overload. readFunc gets the command with no transaction,
        /// and output parameter objects are not updated here.
        /// </summary>
        public static async Task<T> InvokeStoredProcedureAsync<T>(this DbContext context, string storedProcedureName,
            Func<DbCommand, Task<T>> readFunc, IReadOnlyCollection<IProcedureParameter> parameters = null,
            CancellationToken cancel = default)
        {
            using var logOp =
                Logger.Operation($"[3]Exec {storedProcedureName}", Logger.IfVerbose(() => $"Parameters: {parameters?.ToJsonSafe() ?? "{}"}"));
            try
            {
                await using var commandHandle = context.CreateSqlCommand(storedProcedureName, parameters);
                var ret = await ExecuteSqlCommandAsync(readFunc, false, parameters, false, commandHandle.Command,
                    cancel);

                logOp.FinishOperationText =
                    $"Received {ret?.GetType().GetFormattedName()}{(ret is ICollection collection ? $"({collection.Count})" : string.Empty)}{Logger.IfVerbose(() => $"\r\n\t{ret.ToJsonSafe()}")}";

                return ret;
            }
            catch (Exception ex)
            {
                logOp.FinishOperationText = ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Async form of the dictionary overload, with the same column, JsonArray and output
        /// handling. It returns the concrete List and passes the token to the reader calls.
        /// </summary>
        public static async Task<List<Dictionary<string, object>>> InvokeStoredProcedureAsync(this DbContext context,
            string storedProcedureName, IReadOnlyCollection<IProcedureParameter> parameters = null,
            IReadOnlyCollection<ProcedureField> fields = null, bool inTransaction = false,
            CancellationToken cancel = default)
        {
            using var logOp =
                Logger.Operation($"[4]Exec {storedProcedureName}",
                    Logger.IfVerbose(() => $"Parameters: {parameters?.ToJsonSafe() ?? "{}"}"));
            try
            {
                await using var commandHandle = context.CreateSqlCommand(storedProcedureName, parameters?.ToArray());
                var ret = await ExecuteSqlCommandAsync(async command =>
                {
                    await using var reader = await command.ExecuteReaderAsync(cancel);

                    ReadOutputParameters(parameters, command);

                    var result = new List<Dictionary<string, object>>();

                    var fieldsDict = fields?.ToDictionary(f => f.Name) ??
                                     new Dictionary<string, ProcedureField>(StringComparer.Ordinal);

                    while (await reader.ReadAsync(cancel))
                    {
                        var record = new Dictionary<string, object>(StringComparer.InvariantCultureIgnoreCase);

                        for (var index = 0; index < reader.FieldCount; index++)
                        {
                            var fieldName = reader.GetName(index);
                            var value = reader.GetValue(index);
                            if (fieldsDict.ContainsKey(fieldName) &&
                                string.Equals(fieldsDict[fieldName].Type, "JsonArray", StringComparison.Ordinal) &&
                                TryParseJson(value.ToString(), out var jArray))
                                value = jArray;

                            record.Add(fieldName, value);
                        }

                        result.Add(record);
                    }

                    return result;
                }, true, parameters, inTransaction, commandHandle.Command, cancel);

                logOp.FinishOperationText =
                    $"Received {ret?.Count ?? 0} records{Logger.IfVerbose(() => $"\r\n\t{ret.ToJsonLinesSafe()}")}";

                return ret;
            }
            catch (Exception ex)
            {
                logOp.FinishOperationText = ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Maps the reader into models and returns them as an array. When no mapper is given,
        /// EnhancedDataRecordMapperProvider picks one from the open reader. readOutput is false and
        /// no transaction is used, so output parameter objects are not updated.
        /// </summary>
        public static async Task<TModel[]> InvokeStoredProcedureAsync<TModel>(this DbContext context,
            string storedProcedureName,
            IReadOnlyCollection<IProcedureParameter> parameters = null, IDataRecordMapper<TModel> mapper = null,
            CancellationToken cancel = default)
        {
            using var logOp = Logger.Operation($"[5]Exec {storedProcedureName}", Logger.IfVerbose(() => $"Parameters: {parameters?.ToJsonSafe() ?? "{}"}"));
            try
            {
                await using var commandHandle = context.CreateSqlCommand(storedProcedureName, parameters);

                var ret = await ExecuteSqlCommandAsync(async command =>
                {
                    await using var reader = await command.ExecuteReaderAsync(cancel);

                    var models = await (mapper ?? EnhancedDataRecordMapperProvider.GetMapper<TModel>(reader)).MapAsync(reader);

                    // The array is built inside the await using scope, before the reader is
                    // disposed.
                    return models.ToArray();
                }, false, parameters, false, commandHandle.Command, cancel);

                logOp.FinishOperationText =
                    $"Received {ret?.Length ?? 0} {typeof(TModel).GetFormattedName()} records{Logger.IfVerbose(() => $"\r\n\t{ret.ToJsonLinesSafe()}")}";

                return ret;
            }
            catch (Exception ex)
            {
                logOp.FinishOperationText = ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Synchronous counterpart of the mapper overload, with the same mapper choice and the same
        /// absence of output copying and transaction.
        /// </summary>
        public static TModel[] InvokeStoredProcedure<TModel>(this DbContext context, string storedProcedureName,
            IReadOnlyCollection<IProcedureParameter> parameters = null, IDataRecordMapper<TModel> mapper = null)
        {
            using var logOp = Logger.Operation($"[6]Exec {storedProcedureName}", Logger.IfVerbose(() => $"Parameters: {parameters?.ToJsonSafe() ?? "{}"}"));
            try
            {
                using var commandHandle = context.CreateSqlCommand(storedProcedureName, parameters);
                var ret = ExecuteSqlCommand(command =>
                {
                    using var reader = command.ExecuteReader();

                    var models = (mapper ?? EnhancedDataRecordMapperProvider.GetMapper<TModel>(reader))
                        .Map(reader);

                    return models.ToArray();
                }, false, parameters, false, commandHandle.Command);

                logOp.FinishOperationText =
                    $"Received {ret?.Length ?? 0} {typeof(TModel).GetFormattedName()} records{Logger.IfVerbose(() => $"\r\n\t{ret.ToJsonLinesSafe()}")}";

                return ret;
            }
            catch (Exception ex)
            {
                logOp.FinishOperationText = ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Turns a caller parameter into a provider DbParameter. Null values become DBNull, and so
        /// do empty or whitespace strings unless the type is AnsiString. Int32, Double, Boolean and
        /// DateTime go through Convert; every other type is sent as its ToString text. Example:
        /// "42" as Int32 gives 42, and "  " as String gives DBNull but stays "  " as AnsiString.
        /// "abc" as Int32 makes Convert throw, which is logged and rethrown as ArgumentException
        /// naming the parameter.
        /// </summary>
        private static DbParameter CastParameterValue(DbCommand command, IProcedureParameter parameter)
        {
            object value = DBNull.Value;
            if (parameter.Value != null && (parameter.Value.GetType() != typeof(string) ||
                                            parameter.Type == DbType.AnsiString ||
                                            !string.IsNullOrWhiteSpace(parameter.Value?.ToString())))
                try
                {
                    switch (parameter.Type)
                    {
                        case DbType.Int32:
                            value = Convert.ToInt32(parameter.Value);
                            break;
                        case DbType.Double:
                            value = Convert.ToDouble(parameter.Value);
                            break;
                        case DbType.Boolean:
                            value = Convert.ToBoolean(parameter.Value);
                            break;
                        case DbType.DateTime:
                            value = Convert.ToDateTime(parameter.Value);
                            break;
                        default:
                            value = parameter.Value.ToString();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    var errorMsg = $"Cannot convert parameter \"{parameter.Name}\" to \"{parameter.Type}\"";
                    Logger.Error(ex, errorMsg);
                    throw new ArgumentException(errorMsg, ex);
                }

            var result = command.CreateParameter();
            // Names are normalized to a single leading @, so "id", "@id" and "@@id" all become
            // "@id". ReadOutputParameters looks values up by the same rule.
            result.ParameterName = $"@{parameter.Name.TrimStart('@')}";
            result.DbType = parameter.Type;
            result.Value = value;
            result.Direction = parameter.Direction;
            return result;
        }

        /// <summary>
        /// Writes values back only for parameters whose Direction is InputOutput, Output or
        /// ReturnValue and that are OutputProcedureParameter instances. All other parameters are
        /// skipped without error, and a null collection does nothing.
        /// </summary>
        private static void ReadOutputParameters(IEnumerable<IProcedureParameter> parameters, DbCommand command)
        {
            if (parameters == null) return;

            foreach (var parameter in parameters)
            {
                if (parameter.Direction == ParameterDirection.InputOutput ||
                    parameter.Direction == ParameterDirection.Output ||
                    parameter.Direction == ParameterDirection.ReturnValue)
                {
                    var outputParameter = parameter as OutputProcedureParameter;
                    if (outputParameter != null)
                        outputParameter.Value = command.Parameters[$"@{parameter.Name.TrimStart('@')}"]?.Value;
                }
            }
        }
    }
}
