/*
 * Wraps database failures in DatabaseException. An NpgsqlException, or an
 * InvalidOperationException whose inner exception is one, is wrapped whole; any other exception is
 * returned unchanged.
 */
using Npgsql;
using System;
using Cyleno.Reporter.CachingService.Common.Exceptions;
using Cyleno.Reporter.CachingService.Common.Models.Exceptions;

namespace Cyleno.Reporter.CachingService.Repository.Utils
{
    public class DbExceptionTransformer : IExceptionTransformer
    {
        public Exception TryTransform(Exception exception)
        {
            Exception? outer = exception switch
            {
                NpgsqlException exc => exc,
                InvalidOperationException ioe when ioe.InnerException is NpgsqlException => ioe,
                _ => null
            };

            return outer == null ? exception : new DatabaseException(exception, null);
        }
    }
}
