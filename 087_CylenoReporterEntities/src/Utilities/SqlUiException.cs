/*
 * Exception whose message is meant for display: it is either given as a plain string or derived
 * from another exception.
 */
using System;
using System.Linq;
using Microsoft.Data.SqlClient;

namespace Cyleno.Reporter.Entities.Utilities;

public class SqlUiException : BaseSqlUiException
{
    private const string SomeErrorMessage = "Failed to execute request to the database";

    public SqlUiException(string message) : base(message)
    {
    }

    public SqlUiException(Exception ex) : base(GetMessage(ex), ex)
    {
    }

    /// <summary>
    /// Unwraps one AggregateException level and reuses the message of an inner BaseSqlUiException
    /// as is; otherwise it appends the first SqlError text to a fixed message.
    /// </summary>
    private static string GetMessage(Exception ex)
    {
        if (ex is AggregateException aggregateException)
        {
            ex = aggregateException.InnerException ?? ex;
        }

        if (ex is BaseSqlUiException baseException)
        {
            return baseException.Message;
        }

        string additionalInfo = "";
        if (ex is SqlException sqlException)
        {
            // Only the first error of a SqlException is used. For example, an error reading
            // "Timeout expired" yields "Failed to execute request to the database: Timeout
            // expired".
            additionalInfo = sqlException.Errors?.Cast<SqlError>()
                .Select(msg => msg.Message)
                .FirstOrDefault();
        }

        // When there is no SqlException, no errors or only blank text, the fixed message stands
        // alone without a colon.
        if (!string.IsNullOrWhiteSpace(additionalInfo))
        {
            additionalInfo = ": " + additionalInfo;
        }

        return SomeErrorMessage + additionalInfo;
    }
}
