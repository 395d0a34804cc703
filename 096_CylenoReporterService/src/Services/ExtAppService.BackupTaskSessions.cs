/*
 * Reports whether a monitor object is live and at least one backup task has committed sessions.
 * The method runs two read-only queries: one collects qualifying backup tasks, the other checks
 * that the monitor object exists and is not deleted. It returns true only when both checks pass.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.GrpcShared.Interfaces;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Service.Services;

public partial class ExtAppService : IExtAppService
{
    private async Task<bool> HasBackupTaskSessions(ReporterDbContext context, long? monitorObjectId, CancellationToken cancellationToken)
    {
        // A task qualifies if it is not deleted, is a backup task, and has at least one session
        // whose parent session is committed.
        var list = await context.Tasks.AsNoTracking().Select((TaskBase t) => new
        {
            t.Deleted,
            t.TaskType,
            t.TaskName,
            SessionCount = t.Sessions
                .Select((TaskSession s) => new
                {
                    ParentSessionStatus = s.ParentSession.Status,
                    ParentCommited = s.ParentSession.IsCommited
                })
                .Count(s => s.ParentCommited == true)
        }).Where(t => !t.Deleted && t.TaskType == TaskType.Backup && t.SessionCount > 0)
            .ToListAsync(cancellationToken);
        // A missing or deleted monitor object gives false, whatever tasks were found; a null
        // monitorObjectId matches no row.
        if ((await context.Entity.AsNoTracking().Where((Entity entity) => entity.DeleteTime == null)
                .Select((Entity e) => new { e.Id, e.HostId, e.Type, e.HostName })
                .FirstOrDefaultAsync(e => e.Id == monitorObjectId, cancellationToken)) == null)
        {
            return false;
        }

        // True when the task query returned at least one row.
        return list.FirstOrDefault() != null;
    }
}
