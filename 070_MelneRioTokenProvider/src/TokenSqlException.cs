/*
 * Wraps database failures in an exception that carries an HTTP code and type name in its Data
 * dictionary, the same keys the token exceptions use. When built from a SqlException, known
 * connection and login error numbers are replaced by fixed readable messages. ToString appends
 * each SQL error's details below the usual exception text.
 */
using System;
using System.Linq;

using Microsoft.Data.SqlClient;

using MelneRio.TokenProvider.Db;

namespace MelneRio.TokenProvider;

/// <summary>
/// SQL hosting server network error
/// </summary>
public class TokenSqlException : Exception
{
    /// <summary>
    /// Used when the inner exception carries no HttpCode of its own.
    /// </summary>
    private const int DefaultHttpCode = 523;

    /// <summary>
    /// Stored in Data so the value travels with the exception; BadTokenException's constructor
    /// reads the same "HttpCode" entry from an inner exception.
    /// </summary>
    public int? HttpCode
    {
        get => Data["HttpCode"] as int?;
        protected set => Data["HttpCode"] = value;
    }

    public string? TypeName
    {
        get => Data["TypeName"] as string;
        protected set => Data["TypeName"] = value;
    }

    public TokenSqlException(string message, Exception innerException) : base(message, innerException)
    {
        // HResult is copied from the inner exception, and its HttpCode is reused when present.
        HResult = innerException.HResult;
        HttpCode = innerException.Data["HttpCode"] as int? ?? DefaultHttpCode;
        TypeName = GetType().Name;
    }

    public TokenSqlException(SqlException sqlEx) : base(GetMessage(sqlEx), sqlEx)
    {
        HResult = sqlEx.HResult;
        HttpCode = DefaultHttpCode;
        TypeName = GetType().Name;
    }

    private const string NoServerMessage = "Failed to connect to the database. Make sure the database is up, running, and accessible.";
    private const string AuthErrorMessage = "Failed to authenticate on the database server. Make sure the specified credentials are correct and the account has all the required permissions.";

    /// <summary>
    /// The no-server list is checked first, so a number in both lists gets the connection message;
    /// other numbers keep the SQL message.
    /// </summary>
    private static string GetMessage(SqlException sqlEx)
    {
        if (TokenSqlAdapter.SqlErrorCodesOnNoServer.Contains(sqlEx.Number))
            return NoServerMessage;

        if (TokenSqlAdapter.SqlErrorCodesAuthErrors.Contains(sqlEx.Number))
            return AuthErrorMessage;

        return sqlEx.Message;
    }

    public override string ToString()
    {
        var sb = new System.Text.StringBuilder(base.ToString());
        var sqlEx = InnerException as SqlException;
        // Details are added only when the inner exception is a SqlException with at least one
        // error.
        if (sqlEx != null && sqlEx.Errors?.Count > 0)
        {
            sb.AppendLine().Append($"\tHResult: 0x{HResult:x8}");

            foreach (SqlError error in sqlEx.Errors)
            {
                // Errors numbered 8153 are left out of the listing.
                if (error.Number == 8153) continue;
                sb.AppendLine().Append($"\tSQL Error {error.Number}: {error.Message}");
                // Each detail line appears only when it has a value; zero class, line number and
                // state are omitted.
                if (!string.IsNullOrEmpty(error.Source))
                    sb.AppendLine().Append($"\t\tSource: {error.Source}");
                if (error.Class > 0)
                    sb.AppendLine().Append($"\t\tClass: {error.Class}");
                if (error.LineNumber > 0)
                    sb.AppendLine().Append($"\t\tLineNumber: {error.LineNumber}");
                if (!string.IsNullOrEmpty(error.Procedure))
                    sb.AppendLine().Append($"\t\tProcedure: {error.Procedure}");
                if (error.State > 0)
                    sb.AppendLine().Append($"\t\tState: {error.State}");
            }
        }

        return sb.ToString();
    }
}
