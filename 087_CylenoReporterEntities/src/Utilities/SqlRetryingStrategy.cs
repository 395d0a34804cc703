/*
 * Execution strategy for SQL Server that reuses the EF Core retry logic but also recognises a
 * SqlException wrapped one level deep. It logs each retry and each decision.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Serilog;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Entities.Utilities
{
    public class SqlRetryingStrategy : SqlServerRetryingExecutionStrategy
    {
        private static readonly ILogger Log = LogProvider.GetLogger(null, null);
        public SqlRetryingStrategy(ExecutionStrategyDependencies dependencies, int maxRetryCount, TimeSpan maxRetryDelay, ICollection<int> errorNumbersToAdd)
            : base(dependencies, maxRetryCount, maxRetryDelay, errorNumbersToAdd)
        {
        }


        protected override void  OnRetry()
        {
            Log.Information("Retrying");
            base.OnRetry();
        }

        protected override bool ShouldRetryOn(Exception exception)
        {
            // The base strategy decides whether to retry by inspecting a SqlException, so an
            // exception that only wraps one is unwrapped first. Otherwise the original exception
            // is passed on unchanged.
            var sqlException = exception as SqlException ?? exception?.InnerException as SqlException;
            var ret = base.ShouldRetryOn(sqlException ?? exception);
            Log.Verbose(() => $"ShouldRetry: {ret}");
            return ret;
        }

        protected override bool ShouldVerifySuccessOn(Exception exception)
        {
            var sqlException = exception as SqlException ?? exception.InnerException as SqlException; 
            // Applies the same unwrapping as ShouldRetryOn to the check that decides whether to
            // verify an operation's success after a failure.
            var ret = base.ShouldVerifySuccessOn(sqlException ?? exception);
            Log.Verbose(() => $"ShouldVerify: {ret}");
            return ret;
        }
    }
}
