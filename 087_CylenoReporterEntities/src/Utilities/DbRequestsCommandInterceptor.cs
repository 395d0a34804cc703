/*
 * Turns each failed command, sync or async, into the exception from
 * BaseSqlUiException.MakeException, so callers see the mapped UI exception instead of the raw
 * provider error.
 */
using System.Data.Common;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace Cyleno.Reporter.Entities.Utilities
{
    public class DbRequestsCommandInterceptor : DbCommandInterceptor
    {
        public override void CommandFailed(DbCommand command, CommandErrorEventData eventData)
        {
            throw BaseSqlUiException.MakeException(eventData.Exception);
        }

        public override async Task CommandFailedAsync(DbCommand command, CommandErrorEventData eventData, CancellationToken cancellationToken = default)
        {
            throw BaseSqlUiException.MakeException(eventData.Exception);
        }
    }
}
