/*
 * Returns paged backup and replica restore-point data for one virtual machine, shaped into the
 * public API info types. The backup method runs a fixed sequence on its own context: create a
 * dynamic table, fill it with the machine's identifier as a parameter, then project and page
 * entity rows with the caller's query, and finally drop the table. The replica method needs no
 * dynamic table; it filters an entity set by machine and pages the projection. Each call creates
 * its own context, disposed when the method ends.
 */
using System.Data;
using System.Runtime.ExceptionServices;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.DynamicRest.Models;
using Cyleno.Reporter.Entities.PublicAPI;
using Cyleno.Reporter.Entities.Procedures.Extensions;
using Cyleno.Reporter.Service.Managers.PublicAPI.Helpers;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Common;
using Cyleno.Reporter.Shared.Infos.PublicAPI.ProtectedData.Vm;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Cyleno.Reporter.SortAndFind.Extensions;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class ProtectedDataVmsManager : IProtectedDataVmsManager
    {
        #region Implementation of IProtectedDataVmsManager

        public async Task<IPage<ProtectedVmBackupInfo2>> GetProtectedVmBackupInfo2Collection(Guid virtualMachineUid, SortAndFindQuery query)
        {
            // A new identifier per call is attached to the context before any dynamic-table
            // operation on it.
            Guid dynamicContextUid = Guid.NewGuid();

            await using ReporterDbContext dbContext = new ReporterDbContext().SetDynamicContextUid(dynamicContextUid);

            Exception? exception = null;
            IPage<ProtectedVmBackupInfo2>? result = null;

            try
            {
                // The table must exist before the fill below; creating it inside the try means a
                // failed create still reaches the drop.
                await dbContext.CreateDynamicTableAsync<DynamicProtectedVmBackupEntity>();

                IProcedureParameter[] parameters =
                [
                    new ProcedureParameter("@VmUidInVbr", DbType.String, virtualMachineUid)
                ];

                // The machine identifier is bound to @VmUidInVbr as DbType.String.
                await dbContext.FillDynamicTableAsync<DynamicProtectedVmBackupEntity>(parameters);

                // Null restore-point counts become 0, and a negative RepositoryId, for example -1,
                // yields a null Repository instead of a repository object. Both type fields are
                // derived through TypeMappingHelper from the raw columns.
                result = await (dbContext
                    .ProtectedVmBackupEntities
                    .AsNoTracking()
                    .Select(it => new ProtectedVmBackupInfo2
                    {
                        BackupUid = it.BackupUid,
                        VmUidInVbr = it.VmUidInVbr,
                        JobUid = it.JobUid,
                        JobName = it.JobName,
                        Type = TypeMappingHelper.CalculateVmBackupType(it.JobType, it.PlatformSign),
                        TotalRestorePointSizeBytes = it.TotalRestorePointSizeBytes,
                        TotalUniqueRestorePointsSizeBytes = it.TotalUniqueRestorePointSizeBytes,
                        LatestRestorePointSizeBytes = it.LatestRestorePointSizeBytes,
                        RestorePoints = it.RestorePoints ?? 0,
                        UniqueRestorePoints = it.UniqueRestorePoints ?? 0,
                        LastProtectedDate = it.LastProtectedDate,
                        BackupServerId = it.BackupServerId,
                        BackupServerName = it.BackupServerName,
                        Repository = it.RepositoryId < 0 ? null : new ProtectedDataRepositoryInfo2
                        {
                            Name = it.RepositoryName,
                            Type = TypeMappingHelper.GetBackupRepositoryType(it.RepositoryType),
                            RepositoryId = it.RepositoryId,
                            RepositoryUidInVbr = it.RepositoryUidInVbr
                        }
                    }))
                    .ToPageWithSelectAsync(query);
            }
            catch (Exception ex)
            {
                // The exception is held, not rethrown here, so the drop below still runs whether
                // the lookup succeeded or failed.
                exception = ex;
            }

            // Runs on both the success and the failure path, after the try/catch.
            await dbContext.DropDynamicTableAsync<DynamicProtectedVmBackupEntity>();

            if (exception != null)
            {
                // Rethrows the held exception with its original stack trace intact.
                ExceptionDispatchInfo.Capture(exception).Throw();
            }

            return result!;
        }

        public async Task<IPage<ProtectedVmReplicaRestorePointInfo2>> GetProtectedVmReplicaRestorePointInfo2Collection(Guid virtualMachineUid, SortAndFindQuery query)
        {
            await using ReporterDbContext dbContext = new ReporterDbContext();

            // The stored BackupPointType value is cast directly to ProtectedRestorePointType, so
            // the stored numbers must line up with the enum's values.
            IPage<ProtectedVmReplicaRestorePointInfo2> result = await (dbContext
                .ProtectedVmReplicaRestorePointEntities
                .AsNoTracking()
                .Where(it => it.VirtualMachineUid == virtualMachineUid)
                .Select(it => new ProtectedVmReplicaRestorePointInfo2
                {
                    RestorePointUidInBackupServer = it.RestorePointUid,
                    BackupFolder = it.BackupFolder,
                    CreationTime = it.CreatedUtc,
                    Type = (ProtectedRestorePointType)it.BackupPointType
                }))
                .ToPageWithSelectAsync(query);
            return result;
        }

        #endregion
    }
}
