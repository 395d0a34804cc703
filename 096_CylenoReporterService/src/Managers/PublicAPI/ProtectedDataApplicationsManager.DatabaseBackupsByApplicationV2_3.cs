/*
 * Returns one page of database backups for a single application, each paired with the name of its
 * backup server. The method opens its own database context and a read-uncommitted transaction, and
 * it checks the application before it reads any backups. It then composes a server subquery and a
 * backup query into a left outer join. ToPageWithSelectAsync runs that join with the caller's sort
 * and find query.
 */
using System.ComponentModel.DataAnnotations;
using System.Data;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Applications;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using MelneRio.Audit.Net;
using MelneRio.Enums.Notifications;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;
using Cyleno.Reporter.Service.Managers.PublicAPI.Filters;
using SelvoVio.Net;
using Cyleno.Reporter.Permissions.FeatureOperations;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Sentry;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class ProtectedDataApplicationsManager : IProtectedDataApplicationsManager
{
    public async Task<IPage<ProtectedDatabaseBackupInfo2, object>> GetDatabaseBackupsByApplicationAsync2(Guid applicationUidInVbr, SortAndFindQuery query = null)
    {
        // The context is created here and disposed when the method ends, so the page must be fully
        // loaded before the method returns.
        await using var context = new ReporterDbContext();
        // Read-uncommitted lets these reads see uncommitted rows without waiting on writers.
        // Nothing is committed because the method only reads.
        await using var transaction = await context.Database.BeginTransactionAsync(IsolationLevel.ReadUncommitted);

        // If this check throws, no backup query is sent to the database.
        await CheckOrThrowHelper.CheckApplicationOrTrow(context, applicationUidInVbr);

        //One to many table
        var servers = context.Entity
            .AsNoTracking()
            .Where(e => e.Type == (int)MonitorEntityType.VbrBackupServer)
            .Select(e => new { serverId = e.Id, serverName = e.Name });

        // The servers query is not run on its own; it becomes part of this one statement.
        // GroupJoin with DefaultIfEmpty keeps backups that have a null BackupServerId or no
        // matching server, and their BackupServerName is null. The server key is cast to long? so
        // it matches the nullable foreign key. SessionTasks is the sum of the three task counts,
        // so 5 successful, 1 warning and 2 failed tasks give 8.
        var pagedResult = await context.RestProtectedDataDatabaseBackups
            .AsNoTracking()
            .Where(backup => backup.AppUid == applicationUidInVbr)
            .GroupJoin(servers, outerKeySelector => outerKeySelector.BackupServerId, innerKeySelector => (long?)innerKeySelector.serverId, (entity, backupServer) => new {entity, backupServer})
            .SelectMany(
                x => x.backupServer.DefaultIfEmpty(),
                (left, right) => new ProtectedDatabaseBackupInfo2
                {
                    BackupUid = left.entity.BackupUid,
                    BackupServerName = right.serverName,
                    DatabaseUidInVbr = left.entity.DbUid,
                    DatabaseName = left.entity.DbName,
                    ApplicationUidInVbr = left.entity.AppUid,
                    ApplicationName = left.entity.AppName,
                    ApplicationPlatform = TypeMappingHelper.CalculateApplicationPlatform(left.entity.AppPlatform),
                    BackupServerId = left.entity.BackupServerId,
                    JobUid = left.entity.JobUid,
                    JobName = left.entity.JobName,
                    SessionTasks = left.entity.SuccessTaskCount + left.entity.WarningTaskCount + left.entity.FailedTaskCount,
                    SuccessSessionTasks = left.entity.SuccessTaskCount,
                    WarningSessiontasks = left.entity.WarningTaskCount,
                    FailedSessionTasks = left.entity.FailedTaskCount,
                    LastDatabaseProtectionDate = left.entity.LastProtectedDate,
                    LastLogProtectionDate = left.entity.LastLogProtectedDate,
                    Repository = new ProtectedDataRepositoryInfo2
                    {
                        RepositoryId = left.entity.RepositoryId,
                        RepositoryUidInVbr = left.entity.RepositoryUid,
                        Type = TypeMappingHelper.GetRepositoryTypeFromInteger(left.entity.RepositoryType),
                        Name = left.entity.RepositoryName
                    }
                })
            .ToPageWithSelectAsync(query);

        // The page was already loaded by the awaited call, so disposing the context afterwards
        // leaves it intact.
        return pagedResult;
    }
}
