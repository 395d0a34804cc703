/*
 * Builds a page of protected database backups for the public API. Each backup row is left-joined
 * to server entities of type 71, so a backup whose server is absent keeps a null server name. Rows
 * are projected into info objects, with task counts summed and platform and repository types
 * mapped through helpers. The result is then passed with the optional query to
 * ToPageWithSelectAsync.
 */
using System.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Monitor.ProtectedData;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Infos.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Applications;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI;

public partial class ProtectedDataApplicationsManager : IProtectedDataApplicationsManager
{
  public async Task<IPage<ProtectedDatabaseBackupInfo2, object>> GetAllDatabaseBackupsAsync2(SortAndFindQuery query = null)
  {
    // Each call creates its own context, and it is disposed when the method returns.
    await using ReporterDbContext dbContext = new ReporterDbContext();
    // ReadUncommitted lets reads see rows that other transactions have not yet committed. The
    // transaction is never committed, so disposing it rolls back, which changes nothing for these
    // reads.
    await using IDbContextTransaction dbContextTransaction = await dbContext.Database.BeginTransactionAsync(IsolationLevel.ReadUncommitted);

      // This query is only composed here. It runs as part of the join below and is not sent to the
      // database separately.
      var backupServers = dbContext.Entity
          .AsNoTracking()
          .Where(e=>e.Type==71)
          .Select(e=> new{serverId=e.Id, serverName = e.Name});

      // GroupJoin followed by SelectMany with DefaultIfEmpty forms a left outer join. The key is
      // cast to long? to match the nullable BackupServerId. SessionTasks adds the three counts, so
      // 3 success, 1 warning and 2 failed tasks give 6.
      return await dbContext.RestProtectedDataDatabaseBackups
          .AsNoTracking()
          .GroupJoin(
              backupServers,
              entity => entity.BackupServerId,
              backupServer => (long?)backupServer.serverId,
              (entity, backupServer) => new { entity, backupServer })
          .SelectMany(x => x.backupServer.DefaultIfEmpty(),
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
                  SessionTasks =
                      left.entity.SuccessTaskCount + left.entity.WarningTaskCount + left.entity.FailedTaskCount,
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
  }
}
